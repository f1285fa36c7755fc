/*
 * Carries the hash rule that was just added to the handlers of an add event.
 */
using System;

namespace AntiRansomGUI
{
	public class HashRuleAddedEventArgs : EventArgs
	{
		public AntiRansom.HashRule Rule { get; private set; }
        
		public HashRuleAddedEventArgs(AntiRansom.HashRule rule)
		{
			Rule = rule;
		}
	}
}
