// Stand-in for ICSharpCode.Core conditions: a named condition checked by the evaluator registered under its name.
using System;
using System.Collections.Generic;

namespace ICSharpCode.Core
{
	public enum ConditionFailedAction
	{
		Nothing,
		Exclude,
		Disable
	}

	public interface IConditionEvaluator
	{
		bool IsValid(object caller, Condition condition);
	}

	public class Condition
	{
		public Condition(string name, Properties properties)
		{
			Name = name;
			Properties = properties;
			Action = properties.Get("action", ConditionFailedAction.Exclude);
		}

		public string Name { get; private set; }

		public Properties Properties { get; private set; }

		public ConditionFailedAction Action { get; set; }

		public string this[string key] {
			get { return Properties[key]; }
		}

		public bool IsValid(object caller)
		{
			IConditionEvaluator evaluator;
			if (!AddInTree.ConditionEvaluators.TryGetValue(Name, out evaluator)) {
				throw new InvalidOperationException("No condition evaluator is registered as " + Name);
			}
			return evaluator.IsValid(caller, this);
		}

		/// <summary>What to do with an item under these conditions: Exclude wins over Disable, Disable over Nothing.
		/// The action is read after the evaluator ran, as evaluators set it themselves.</summary>
		public static ConditionFailedAction GetFailedAction(IEnumerable<Condition> conditions, object caller)
		{
			ConditionFailedAction action = ConditionFailedAction.Nothing;
			foreach (Condition c in conditions) {
				if (!c.IsValid(caller)) {
					if (c.Action == ConditionFailedAction.Exclude) return ConditionFailedAction.Exclude;
					if (c.Action == ConditionFailedAction.Disable) action = ConditionFailedAction.Disable;
				}
			}
			return action;
		}
	}
}
