/*
 * Carries the path rule that was just added to the handlers of an add event.
 */
using System;

namespace AntiRansomGUI
{
	public class PathRuleAddedEventArgs : EventArgs
	{
		public AntiRansom.PathRule Rule { get; private set; }
        
		public PathRuleAddedEventArgs(AntiRansom.PathRule rule)
		{
			Rule = rule;
		}
	}
}
