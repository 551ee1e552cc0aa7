using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
	/// <summary>
	/// Validates one CSV field. Empty values are either rejected when mandatory or replaced by a
	/// default; non-empty values go through the pattern, the specialized checker, and then the
	/// length limit.
	/// </summary>
	class CsvFieldChecker
	{
		private bool isMandatoryField;

		private bool isSetPattern;

		private bool isDefaultValueExist;
		private string defaultValue;

		private string newFieldValue;

		private int maxLength;

		private CharSets.CharPatterns pattern;

		private TextBoxValueChecker specializedChecker;

		#region Constructors
		/// <summary>
		/// Only this constructor sets a default value, and fields built with it are never
		/// mandatory.
		/// </summary>
		public CsvFieldChecker(CharSets.CharPatterns pattern, TextBoxValueChecker specializedChecker, string defaultValue, int maxLength)
		{
			this.isMandatoryField = false;
			this.isSetPattern = true;

			this.pattern = pattern;
			this.specializedChecker = specializedChecker;

			this.isDefaultValueExist = true;
			this.defaultValue = defaultValue;
			this.maxLength = maxLength;
		}

		public CsvFieldChecker(bool isMandatoryField, TextBoxValueChecker specializedChecker, int maxLength)
		{
			this.isMandatoryField = isMandatoryField;
			this.isSetPattern = false;

			this.specializedChecker = specializedChecker;
			this.maxLength = maxLength;
		}

		public CsvFieldChecker(bool isMandatoryField, CharSets.CharPatterns pattern, TextBoxValueChecker specializedChecker, int maxLength)
		{
			this.isMandatoryField = isMandatoryField;
			this.isSetPattern = true;

			this.pattern = pattern;
			this.specializedChecker = specializedChecker;
			this.maxLength = maxLength;
		}
		#endregion Constructors
		
		/// <summary>
		/// in controller can modify fieldValue
		/// </summary>
		/// <param name="fieldValue">current field value; replaced by the default value when empty and a default exists</param>
		/// <returns>true if the current values passes all the checks and false otherwise</returns>
		public bool IsValidFieldValue(ref string fieldValue)
		{
			// if the field is empty, check isDefaultValue property
			if (!new EmptyStringEditBoxChecker().CheckValue(fieldValue))
			{
				if (isMandatoryField)
				{
					return false;
				}
				else
				{
					if (this.isDefaultValueExist)
					{
						// The default is written back through the ref parameter and is not
						// validated itself.
						fieldValue = this.defaultValue;
					}

					return true;
				}
			}

			//if value is not empty
			else
			{
				// check value against pattern
				if (isSetPattern)
				{
					// The pattern check is skipped for checkers made with the constructor that
					// takes no pattern.
					TextBoxValueCharSetChecker charSetChecker = new TextBoxValueCharSetChecker(this.pattern);

					if (!charSetChecker.CheckValue(fieldValue))
					{
						return false;
					}
				}

				// give this value a shot with specialized checker
				if (specializedChecker != null && !this.specializedChecker.CheckValue(fieldValue))
				{
					return false;
				}

				// check the max length
				else if (fieldValue.Length > maxLength)
				{
					return false;
				}

				return true;
			}
		}
	}
}
