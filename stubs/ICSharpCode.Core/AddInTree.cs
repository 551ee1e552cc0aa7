// Stand-in for the ICSharpCode.Core add-in tree: loads the program's .addin XML files into a path tree
// of codons and builds items from them through the doozers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace ICSharpCode.Core
{
	/// <summary>
	/// Reads .addin XML into a tree of path nodes holding codons, each carrying the conditions of
	/// the Condition elements around it. Items are built by handing each codon, with its built
	/// child items, to the doozer named by its element. Doozers and condition evaluators imported
	/// by the files join the built-in ones.
	/// </summary>
	public interface IDoozer
	{
		/// <summary>True when the doozer evaluates the codon's conditions itself.</summary>
		bool HandleConditions { get; }

		object BuildItem(object caller, Codon codon, ArrayList subItems);
	}

	/// <summary>One .addin file: its runtime assemblies and where its classes come from.</summary>
	public class AddIn
	{
		readonly List<string> assemblies = new List<string>();

		public AddIn(string fileName)
		{
			FileName = fileName;
		}

		public string FileName { get; private set; }

		public string Name { get; set; }

		public IList<string> Assemblies { get { return assemblies; } }

		public Type FindType(string className)
		{
			foreach (string name in assemblies) {
				Type t = Assembly.Load(name).GetType(className);
				if (t != null) return t;
			}
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				Type t = a.GetType(className);
				if (t != null) return t;
			}
			throw new TypeLoadException("Add-in " + Name + ": class " + className + " not found");
		}

		public object CreateObject(string className)
		{
			return System.Activator.CreateInstance(FindType(className), true);
		}
	}

	/// <summary>One element under a path: its element name selects the doozer, its attributes are its properties.</summary>
	public class Codon
	{
		public Codon(AddIn addIn, string name, Properties properties, Condition[] conditions)
		{
			AddIn = addIn;
			Name = name;
			Properties = properties;
			Conditions = conditions;
		}

		public AddIn AddIn { get; private set; }

		public string Name { get; private set; }

		public string Id { get { return Properties["id"]; } }

		public Properties Properties { get; private set; }

		public Condition[] Conditions { get; private set; }

		public ConditionFailedAction GetFailedAction(object caller)
		{
			return Condition.GetFailedAction(Conditions, caller);
		}

		public object BuildItem(object caller, ArrayList subItems)
		{
			IDoozer doozer;
			if (!AddInTree.Doozers.TryGetValue(Name, out doozer)) {
				throw new InvalidOperationException("No doozer is registered for " + Name);
			}
			if (!doozer.HandleConditions && GetFailedAction(caller) == ConditionFailedAction.Exclude) {
				return null;
			}
			return doozer.BuildItem(caller, this, subItems);
		}
	}

	public class AddInTreeNode
	{
		readonly List<Codon> codons = new List<Codon>();
		readonly Dictionary<string, AddInTreeNode> childNodes = new Dictionary<string, AddInTreeNode>();

		public List<Codon> Codons { get { return codons; } }

		public Dictionary<string, AddInTreeNode> ChildNodes { get { return childNodes; } }

		public ArrayList BuildChildItems(object caller)
		{
			var items = new ArrayList();
			// Codons are built in the order they were read, whereas ICSharpCode.Core sorts them by
			// their insertbefore and insertafter attributes.
			foreach (Codon codon in codons) {
				AddInTreeNode sub;
				ArrayList subItems = codon.Id != null && childNodes.TryGetValue(codon.Id, out sub) ? sub.BuildChildItems(caller) : null;
				object item = codon.BuildItem(caller, subItems);
				if (item != null) items.Add(item);
			}
			return items;
		}
	}

	public class TreePathNotFoundException : Exception
	{
		public TreePathNotFoundException(string path) : base("Tree path not found: " + path) { }
	}

	public static class AddInTree
	{
		static readonly AddInTreeNode root = new AddInTreeNode();
		static readonly Dictionary<string, IDoozer> doozers = new Dictionary<string, IDoozer>();
		static readonly Dictionary<string, IConditionEvaluator> conditionEvaluators = new Dictionary<string, IConditionEvaluator>();

		static AddInTree()
		{
			// Only three doozers are built in here, whereas ICSharpCode.Core also registers others
			// such as String, Icon, FileFilter and Include.
			doozers["Class"] = new ClassDoozer();
			doozers["MenuItem"] = new MenuItemDoozer();
			doozers["ToolbarItem"] = new ToolbarItemDoozer();
		}

		public static Dictionary<string, IDoozer> Doozers { get { return doozers; } }

		public static Dictionary<string, IConditionEvaluator> ConditionEvaluators { get { return conditionEvaluators; } }

		/// <summary>Loads every *.addin file of the directory, in file-name order.</summary>
		public static void Load(string directory)
		{
			foreach (string file in Directory.GetFiles(directory, "*.addin").OrderBy(f => f, StringComparer.Ordinal)) {
				LoadFile(file);
			}
		}

		public static AddIn LoadFile(string fileName)
		{
			var doc = new XmlDocument();
			doc.Load(fileName);
			var addIn = new AddIn(fileName);
			XmlElement top = doc.DocumentElement;
			addIn.Name = top.GetAttribute("name");
			foreach (XmlElement import in top.SelectNodes("Runtime/Import")) {
				addIn.Assemblies.Add(import.GetAttribute("assembly"));
			}
			foreach (XmlElement import in top.SelectNodes("Runtime/Import")) {
				foreach (XmlElement e in import.SelectNodes("Doozer")) {
					doozers[e.GetAttribute("name")] = (IDoozer)addIn.CreateObject(e.GetAttribute("class"));
				}
				foreach (XmlElement e in import.SelectNodes("ConditionEvaluator")) {
					conditionEvaluators[e.GetAttribute("name")] = (IConditionEvaluator)addIn.CreateObject(e.GetAttribute("class"));
				}
			}
			foreach (XmlElement path in top.SelectNodes("Path")) {
				AddCodons(addIn, CreatePath(path.GetAttribute("name")), path, new Condition[0]);
			}
			return addIn;
		}

		static void AddCodons(AddIn addIn, AddInTreeNode node, XmlElement parent, Condition[] conditions)
		{
			foreach (XmlNode n in parent.ChildNodes) {
				XmlElement e = n as XmlElement;
				if (e == null) continue;
				// Only Condition elements are read as conditions here; ComplexCondition, which
				// ICSharpCode.Core supports, becomes a codon in this stub.
				if (e.Name == "Condition") {
					var c = new Condition(e.GetAttribute("name"), Properties.ReadFromAttributes(e));
					AddCodons(addIn, node, e, conditions.Concat(new[] { c }).ToArray());
					continue;
				}
				var codon = new Codon(addIn, e.Name, Properties.ReadFromAttributes(e), conditions);
				node.Codons.Add(codon);
				if (e.HasChildNodes) {
					AddCodons(addIn, Child(node, codon.Id), e, new Condition[0]);
				}
			}
		}

		static AddInTreeNode Child(AddInTreeNode node, string name)
		{
			AddInTreeNode child;
			if (!node.ChildNodes.TryGetValue(name, out child)) {
				child = new AddInTreeNode();
				node.ChildNodes.Add(name, child);
			}
			return child;
		}

		static AddInTreeNode CreatePath(string path)
		{
			AddInTreeNode node = root;
			foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)) {
				node = Child(node, part);
			}
			return node;
		}

		public static AddInTreeNode GetTreeNode(string path, bool throwOnNotFound)
		{
			AddInTreeNode node = root;
			foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)) {
				if (!node.ChildNodes.TryGetValue(part, out node)) {
					if (throwOnNotFound) throw new TreePathNotFoundException(path);
					return null;
				}
			}
			return node;
		}

		public static AddInTreeNode GetTreeNode(string path)
		{
			return GetTreeNode(path, true);
		}

		public static ArrayList BuildItems(string path, object caller, bool throwOnNotFound)
		{
			AddInTreeNode node = GetTreeNode(path, throwOnNotFound);
			return node == null ? new ArrayList() : node.BuildChildItems(caller);
		}

		public static List<T> BuildItems<T>(string path, object caller, bool throwOnNotFound = true)
		{
			return BuildItems(path, caller, throwOnNotFound).Cast<T>().ToList();
		}
	}
}
