/*
 * Reply to GET /api/rules/hashes, holding the list of hash rules.
 */
using System.Collections.Generic;

namespace AntiRansom.Api
{
    public class GetHashRulesResponse
    {
        public List<HashRule> Rules { get; set; }
    }
}
