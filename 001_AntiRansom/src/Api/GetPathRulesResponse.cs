/*
 * Reply to GET /api/rules/paths, holding the list of path rules.
 */
using System.Collections.Generic;

namespace AntiRansom.Api
{
    public class GetPathRulesResponse
    {
        public List<PathRule> Rules { get; set; }
    }
}
