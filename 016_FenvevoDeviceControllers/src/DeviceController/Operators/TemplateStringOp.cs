using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Описывает операцию с текстовыми данными. Поскольку текстовые данные 
	/// не находятся в адаптереном слое, преобразование данных необходимо проводить 
	/// вручную, что и демонстрируется в данном классе.
	/// </summary>
	public class TemplateStringOp : TemplateOp
	{
		/// <summary>
		/// Максимимальная длина строки 
		/// </summary>
		private Object maxLen = null;
		//==null - ограничений нет
		//!=NULL - ограничения геты/сеты значений таковы 
		//        сообщения @length значения свойства не бдет превышать данную величину
		//        установка значений свойства не меняет значения длины

		/// <summary>
		/// Определенная длина строки
		/// </summary>
		private Object certainLen = null;
		//==NULL - ограничений нет
		//!=NULL - установка значений рассчитана на строки определенной длины;
		//        попытка установить строку другой длины безуспешна


		public TemplateStringOp(Int32 propId, String key, Int32 deviceIndex)
			: base(propId, key, deviceIndex)
		{ }



		/// <summary>
		/// Переводит ответ в формат результата запроса
		/// </summary>
		/// <param name="isSetOperation"></param>
		/// <returns></returns>
		protected override RequestResult toRequestResult(Boolean isSetOperation)
		{
			RequestResult requestResult;

			// As with integer operations, the response sub-indexes are returned with the value.
			ArrayList indexList = at.SubList;
			String stringValue = getStringValue(isSetOperation);

			// A missing string is reported as an unexpected response, not as an empty value.
			if (stringValue != null)
			{
				requestResult = new RequestResult(stringValue) { Index = indexList };
			}

			else requestResult = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

			return requestResult;
		}

		/// <summary>
		/// Возвращает строковое значение
		/// </summary>
		/// <param name="isSetOperation"></param>
		/// <returns></returns>
		protected String getStringValue(bool isSetOperation)
		{
			// A set response holds only the written value at position 0; a get response is read at
			// the configured SNMP index.
			return at.getStringAt(isSetOperation ? 0 : getSnmpIndex());
		}

		/// <summary>
		/// Постановка максимальной длины строки
		/// <param name="len"> max lenth</param>
		/// </summary>
		public void setMaxLen(Int32 len)
		{
			maxLen = len;
		}

		/// <summary>
		/// Снятие ограничений на максимальную длину строки
		/// </summary>
		public void clearMaxLen()
		{
			maxLen = null;
		}

		/// <summary>
		/// Установка определенной длины строки
		/// </summary>
		/// <param name="len"> определенная длина </param>
		public void setCertLen(Int32 len)
		{
			certainLen = len;
		}

		/// <summary>
		/// Снятие ограничений на определенную длину строки
		/// </summary>
		public void clearCertLen()
		{
			certainLen = null;
		}


		/// <summary>
		/// Value приводится к строке и проверяется на ограничения длины.
		/// Если ограничения нарушены - возвращает Null
		/// </summary>
		/// <param name="value">Предполагается String</param>
		/// <returns></returns>
		protected override Object translateSetValue(Object value)
		{
			Boolean result = true;
			// value must not be null here, since ToString would throw; any other object is
			// accepted through its text form.
			String value_str = value.ToString();

			// The length limits count UTF-16 characters, not bytes sent to the device.
			result = result && (maxLen == null || value_str.Length <= (Int32)maxLen);
			result = result && (certainLen == null || value_str.Length == (Int32)certainLen);

			// When both limits are set, a string must satisfy both, so a fixed length above the
			// maximum accepts no string at all.
			return result ? value_str : null;
		}
	}
}
