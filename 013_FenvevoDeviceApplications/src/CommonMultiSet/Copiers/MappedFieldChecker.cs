/*
 * Pairs a field name with the TextBoxValueChecker that validates it, in a plain holder filled by
 * the constructor. Both properties stay writable afterwards, and FiledName reads and writes the
 * fieldName field.
 */
using System.Windows.Forms;


using Fenvevo.Device.Applications.CommonMultiSet.Data;
using Fenvevo.Device.Applications.CommonMultiSet.Gui.CompositeCopierView;
using Fenvevo.Device.Applications.CommonDeviceProperties;


namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
	public class MappedFieldChecker
	{
		string fieldName;
		TextBoxValueChecker checker;
	
		public string FiledName
		{
			get { return fieldName; }
			set { fieldName = value; }
		}
		
		public TextBoxValueChecker Checker
		{
			get { return checker; }
			set { checker = value; }
		}
		
		public MappedFieldChecker(string fieldName, TextBoxValueChecker checker)
		{
 			FiledName = fieldName;
 			Checker = checker;
		}
	}
}
