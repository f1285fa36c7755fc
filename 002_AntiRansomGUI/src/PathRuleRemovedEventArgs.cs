/*
 * Carries the path rule that was just removed to the handlers of a remove event.
 */
using System;

namespace AntiRansomGUI
{
	public class PathRuleRemovedEventArgs : EventArgs
	{
		public AntiRansom.PathRule Rule { get; private set; }
        
		public PathRuleRemovedEventArgs(AntiRansom.PathRule rule)
		{
			Rule = rule;
		}
	}
}
