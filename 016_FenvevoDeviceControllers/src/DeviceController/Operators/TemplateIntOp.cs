using System;
using System.Collections.Generic;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Класс описывает операцию с одним целым значением. 
	/// Имеет атрибуты, признаком наличия которых является
	/// возможность установить свойство, ненулевые значения (using Set/Clear methods)
	/// EnumType - перечисление значений объекта;
	/// AllowNotDefinedValues allow/not allow not define (in enum type) values;
	/// minValue/maxVlaue - границы допустимого диапазона значений;
	/// disabledValues - недопустимые значения.
	/// Данные значения можно установить независимо друг от друга.
	/// </summary>
	public class TemplateIntOp : TemplateOp
	{
		/// <summary>
		/// Значения типа перечисление
		/// </summary>
		private Type enumType;

		/// <summary>
		/// Показывает, допустимо ли наличие в ответе значений, которые не заявлены
		/// в перечислении. По умолчанию - не допустимо.
		/// </summary>
		private bool allowNotDefinedValues;

		/// <summary>
		/// граница допустимого значения
		/// </summary>
		private object minValue;

		/// <summary>
		/// граница допустимого значения
		/// </summary>
		private object maxValue;

		/// <summary>
		/// список недопустимых значений
		/// </summary>
		private List<Int32> disabledValues;

		/// <summary>
		/// Key-Value storage 
        /// Для замены перечислений
		/// </summary>
		protected Dictionary<Int32, String> valuesTable;

		/// <summary>
		/// Without an enum type, values are checked only against the range and disabled list, and
		/// shown through the values table if one is set.
		/// </summary>
		public TemplateIntOp(Int32 propId, String key, Int32 deviceIndex)
			: this(propId, key, deviceIndex, null)
		{ }

		public TemplateIntOp(Int32 propId, String key, Int32 deviceIndex, Type enumType)
			: base(propId, key, deviceIndex)
		{
			this.enumType = enumType;
		}

		public Type EnumType
		{
			get { return enumType; }
			set { enumType = value; }
		}

        /// <summary>
        /// Установить новое отображение
        /// отображение итекущих значений   валидных значений
        /// </summary>
        /// <param name="vt">A new table to set.</param>
		public void setValuesTable(Dictionary<Int32, String> vt)
		{
			valuesTable = vt;
		}

        /// <summary>
        /// Сбросить текущее отображение значений в исходное   
        /// </summary>
        public void clearValuesTable()
		{
			valuesTable = null;
		}

        /// <summary>
        /// Если перечисление не задано то вернется установленное значение
        /// </summary>
		public bool AllowNotDefinedValues
		{
			get { return allowNotDefinedValues; }
			set { allowNotDefinedValues = value; }
		}

		/// <summary>
		/// граница диапазона возможных значений
		/// </summary>
		/// <param name="min">минимальноее значение</param>
		public void setMin(Int32 min)
		{
			minValue = min;
		}

		/// <summary>
		/// граница диапазона возможных значений
		/// </summary>
		/// <param name="max">максимальное значение</param>
		public void setMax(Int32 max)
		{
			maxValue = max;
		}

		/// <summary>
		/// сброс минимального значения
		/// </summary>
		public void clearMin()
		{
			minValue = null;
		}

		/// <summary>
		/// сброс максимального значения
		/// </summary>
		public void clearMax()
		{
			maxValue = null;
		}

		/// <summary>
		/// Отключить в числовом диапазоне значение
		/// </summary>
		/// <param name="value">Disabled value</param>
		public void disableValue(Int32 value)
		{
			if (disabledValues == null)
				disabledValues = new List<Int32>();

			disabledValues.Add(value);
		}

		/// <summary>
		/// Включить значение в числовом диапазоне
		/// </summary>
		/// <param name="value">Чем больше описано ограничений (предыдущие вызовы), 
		/// тем меньше вероятность выполниться такому ограничению.</param>
		public void removeDisabledValue(Int32 value)
		{
			if (disabledValues != null)
				disabledValues.Remove(value);
		}

		/// <summary>
		/// Сброс недопустимых значений
		/// </summary>
		public void removeDisabledValues()
		{
			disabledValues = null;
		}

		/// <summary>
		/// Переводит ответ в формат результата запроса
		///  значение в формат результата
		/// </summary>
		/// <param name="isSetOperation"></param>
		/// <returns></returns>
		protected override RequestResult toRequestResult(Boolean isSetOperation)
		{
			// The SNMP sub-indexes of the response are passed back with the value so callers can
			// tell which row it came from.
			ArrayList indexList = at.SubList;
			Int32 intValue = getIntValue(isSetOperation);

			// The value is converted in both directions: a set returns the device's confirmed
			// value as a name as well.
			Object convertedValue = convertGetValue(intValue);

            return new RequestResult(convertedValue) { Index = indexList };
		}

        /// <summary>
        /// Возвращает (при необходимости конвертируемое) целое значение
        /// </summary>
        /// <param name="isSetOperation">Применяется в наследуемой операции</param>
        /// <returns></returns>
		private Int32 getIntValue(Boolean isSetOperation)
		{
			// A set response holds only the written value at position 0; a get response holds a
			// whole column, so the configured SNMP index picks the row.
			return at.getIntegerAt(isSetOperation ? 0 : getSnmpIndex());
		}

		/// <summary>
		/// Если  value из допустимого множества - объект подвергается обработке 
		/// и возвращается, иначе - result == null.
		/// </summary>
		/// <param name="value">Устанавливаемое значение</param>
		/// <returns></returns>
		protected override Object translateSetValue(Object value)
		{
			// A string is first turned into its integer code; if no enum name or table entry
			// matches, it stays a string and fails the Int32 test below.
			parseSetValue(ref value);

			Boolean result = false;


			if (value is Int32)
			{
				result = true;

				// 1. Значение в перечислении
				result = result && ((enumType == null || allowNotDefinedValues) || Enum.IsDefined(enumType, value));

				Int32 intValue = (Int32)value;

				// Both bounds are inclusive: with min 1 and max 8, both 1 and 8 are accepted and 9
				// is rejected.
				result = result && (minValue == null || intValue >= (Int32)minValue);
				result = result && (maxValue == null || intValue <= (Int32)maxValue);
				//Проверка на допустимые значения
				if (disabledValues != null)
					result = result && !disabledValues.Contains(intValue);
			}

            // A null return means the value was rejected; the base class decides how that is
            // reported.
            return result ? value : null;
		}


		/// <summary>
		/// Используется для преобразования value перед операцией set
		/// При необходимости нужно переопределить методы parseSetValue и translateSetValue
		/// </summary>
		/// <param name="o">Ожидаемые String или Int</param>
		protected virtual void parseSetValue(ref Object o)
		{
			if (o != null && o is String)
			{
				String stringValue = o as String;
				///Если перечисление задано то вернется индекс перечисления
				if (enumType != null)
				{
					try
					{
						// Enum.Parse also accepts numeric strings such as "2" and comma lists of
						// names, and is case-sensitive here; a failed parse leaves the string
						// unchanged.
						o = (Int32)Enum.Parse(enumType, stringValue);
					}
					catch
					{
					}
				}

				// check values table
				else if (valuesTable != null)
				{
					// The first entry whose text matches exactly, case-sensitively, wins; if two
					// keys share a text, which one is found depends on dictionary order.
					foreach (KeyValuePair<Int32, String> pair in valuesTable)
					{
						if (pair.Value == stringValue)
						{
							o = pair.Key;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Для удобства описания операции конвертируем int значения в ответе
		/// имя элемента в перечислении, иначе - является ответом;
		/// Если имеется таблица замены значений - используем ее.
		/// </summary>
		/// <param name="val">Значение из ответа</param>
		/// <returns></returns>
		virtual protected Object convertGetValue(Int32 val)
		{
			Object result = null;

			if (enumType != null)
			{
				// Enum.GetName returns null for an undefined value, so the raw integer is returned
				// instead.
				result = Enum.GetName(enumType, val);
			}

			else if (valuesTable != null)
			{
				// Значения по умолчанию смотрим в установленной 
				// таблице соответствия значений.
                if (valuesTable.ContainsKey(val))
                    result = valuesTable[val];
			}			
			// An unknown code is passed through as the integer, so callers can receive either a
			// string or an Int32.
			return result ?? val;
		}

        /// <summary>
        /// Builds a 1-based table from the strings the controller returns: for "A", "B" it gives 1
        /// = "A", 2 = "B".
        /// </summary>
        public Dictionary<Int32, String> getSupportedParams(Int32 OPparams)
        {
            // Crate return table
            Dictionary<Int32, String> supportedParams = new Dictionary<Int32, String>();

            // Create device controller
            IMultiSetStatefulDeviceController controller = DeviceController.GetController(this.modelName, null);

            // Send request
            RequestResult reqResult = (RequestResult)controller.GetProperty(OPparams, null);
            // Process result
            if ((reqResult != null) && (reqResult.VectorValue.Count > 0))
            {
                int index = 1;

                // Every element is cast to String, so a non-string element throws
                // InvalidCastException.
                foreach (String value in reqResult.VectorValue)
                {
                    supportedParams[index] = value;
                    index++;
                }
            }
            return supportedParams;
        }

	}
}
