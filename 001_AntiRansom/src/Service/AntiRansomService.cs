/*
 * Handles the API's requests by keeping the rule database and the registry policy in step.
 * Activating protection writes the policy values and then every stored rule of every RuleType, and
 * deactivating removes them. Both changes go to every event-stream subscriber through NotifyAll.
 * Added rules reach the policy only while it is active. Deleted rules are removed from it whether
 * or not it is active.
 */
using System;
using ServiceStack;
using AntiRansom.Api;
using AntiRansom.Database;

namespace AntiRansom.Service
{
    /// <summary>
    /// One method for each request DTO. While protection is active, an added or deleted rule is
    /// also written to or removed from the policy.
    /// </summary>
    internal class AntiRansomService : ServiceStack.Service
    {
        /// <summary>
        /// Every request shares the one DatabaseManager instance.
        /// </summary>
        private static DatabaseManager Db
        {
            get { return DatabaseManager.Instance; }
        }

        public GetStatusResponse Get(GetStatusRequest request)
        {
            // Reports what the registry shows, not what the database holds.
            return new GetStatusResponse { ProtectionActive = SoftwareRestrictionPolicies.IsActive() };
        }

        public void Get(ActivateProtectionRequest request)
        {
            SoftwareRestrictionPolicies.Activate(Program.PolicyLogFile);
            // Loops over all RuleType values so every stored rule, Disallowed or not, is written
            // to the policy.
            foreach (RuleType ruleType in Enum.GetValues(typeof(RuleType)))
            {
                Db.GetPathRules(ruleType).ForEach(SoftwareRestrictionPolicies.AddRule);
                Db.GetHashRules(ruleType).ForEach(SoftwareRestrictionPolicies.AddRule);
            }
            // Explorer must restart to rearm its hooks.
            ServerEvents.NotifyAll(new ProtectionStatusChangedEvent { ProtectionActive = true, ExplorerRestartRequired = true });
        }

        public void Get(DeactivateProtectionRequest request)
        {
            SoftwareRestrictionPolicies.Deactivate();
            // A restart is not requested when protection is switched off.
            ServerEvents.NotifyAll(new ProtectionStatusChangedEvent { ProtectionActive = false, ExplorerRestartRequired = false });
        }

        public GetPathRulesResponse Get(GetPathRulesRequest request)
        {
            return new GetPathRulesResponse { Rules = Db.GetPathRules() };
        }

        public AddPathRuleResponse Post(AddPathRuleRequest request)
        {
            // The rule returned by the database, not the request's copy, goes to the policy and
            // back to the caller.
            var rule = Db.AddPathRule(request.Rule);
            if (SoftwareRestrictionPolicies.IsActive())
                SoftwareRestrictionPolicies.AddRule(rule);
            return new AddPathRuleResponse { Rule = rule };
        }

        public void Delete(DeletePathRuleRequest request)
        {
            // Read before the delete because RemoveRule needs the stored RuleType and RuleId to
            // find the registry key; if no rule has this Id, nothing is removed from the policy.
            var rule = Db.GetPathRule(request.Rule.Id);
            Db.DeletePathRule(request.Rule.Id);
            if (rule != null)
                SoftwareRestrictionPolicies.RemoveRule(rule);
        }

        public GetHashRulesResponse Get(GetHashRulesRequest request)
        {
            return new GetHashRulesResponse { Rules = Db.GetHashRules() };
        }

        public AddHashRuleResponse Post(AddHashRuleRequest request)
        {
            var rule = Db.AddHashRule(request.Rule);
            if (SoftwareRestrictionPolicies.IsActive())
                SoftwareRestrictionPolicies.AddRule(rule);
            return new AddHashRuleResponse { Rule = rule };
        }

        public void Delete(DeleteHashRuleRequest request)
        {
            // Removing from the registry works whether or not protection is active, because a
            // missing key is passed over.
            var rule = Db.GetHashRule(request.Rule.Id);
            Db.DeleteHashRule(request.Rule.Id);
            if (rule != null)
                SoftwareRestrictionPolicies.RemoveRule(rule);
        }
    }
}
