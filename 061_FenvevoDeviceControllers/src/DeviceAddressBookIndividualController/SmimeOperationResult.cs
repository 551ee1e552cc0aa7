using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController
{
	/// <summary>
	/// Информация о сертификате.
	/// </summary>
	public class CertificateInfo
	{
		/// <summary>
		/// Инициализация объекта.
		/// </summary>
		public CertificateInfo()
		{
		}

		/// <summary>
		/// Инициализация объекта.
		/// </summary>
		/// <param name="id">Идентификатор сертификата.</param>
		/// <param name="name">Имя сертификата.</param>
		public CertificateInfo(string id, string name)
		{
			// Sets through the properties; Information and Subject stay null until set separately.
			ID = id;
			Name = name;
		}
		
		/// <summary>
		/// Идентификатор сертификата.
		/// </summary>
		private string id;

		/// <summary>
		/// Идентификатор сертификата.
		/// </summary>
		public string ID
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		/// <summary>
		/// Имя сертификата.
		/// </summary>
		private string name;

		/// <summary>
		/// Имя сертификата.
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		/// <summary>
		/// Информация о сертификате
		/// </summary>
		private string information;

		/// <summary>
		/// Информация о сертификате
		/// </summary>
		public string Information
		{
			get
			{
				return information;
			}
			set
			{
				information = value;
			}
		}

		/// <summary>
		/// Владелец сертификата
		/// </summary>
		private string subject;

		/// <summary>
		/// Владелец сертификата
		/// </summary>
		public string Subject
		{
			get
			{
				return subject;
			}
			set
			{
				subject = value;
			}
		}
	}

	/// <summary>
	/// Результат работы с сертификатом.
	/// </summary>
	public class SmimeOperationResult
	{
		/// <summary>
		/// Инициализация объекта.
		/// </summary>
		public SmimeOperationResult()
		{
		}

		/// <summary>
		/// Инициализация объекта.
		/// </summary>
		/// <param name="result">Результат операции.</param>
		/// <param name="reason">Причина ошибки.</param>
		public SmimeOperationResult(Result result, Reason reason)
		{
			// HtmlResponse and Certificates stay null with this constructor.
			this.result = result;
			this.reason = reason;
		}

        /// <summary>
        /// Also keeps the raw HTML returned for the operation, so callers can inspect it when
        /// Result alone is not enough.
        /// </summary>
        public SmimeOperationResult(Result result, Reason reason, string htmlResponse)
        {
            this.result = result;
            this.reason = reason;
            this.htmlResponse = htmlResponse;
        }
        /// <summary>
		/// Результат операции.
		/// </summary>
		private Result result;

		/// <summary>
		/// Результат операции.
		/// </summary>
		public Result Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}

		/// <summary>
		/// Причина ошибки.
		/// </summary>
		private Reason reason;

		/// <summary>
		/// Причина ошибки.
		/// </summary>
		public Reason Reason
		{
			get
			{
				return reason;
			}
			set
			{
				reason = value;
			}
		}

        /// <summary>
        /// HTML код ответа.
        /// </summary>
        private string htmlResponse;

        /// <summary>
        /// HTML код ответа.
        /// </summary>
        public string HtmlResponse
        {
            get
            {
                return htmlResponse;
            }
            set
            {
                htmlResponse = value;
            }
        }
		/// <summary>
		/// Сертификаты.
		/// </summary>
		private List<CertificateInfo> certificates;

		/// <summary>
		/// Сертификаты.
		/// </summary>
		public List<CertificateInfo> Certificates
		{
			get
			{
				// Null unless a caller assigns a list; readers must check for null before
				// iterating.
				return certificates;
			}
			set
			{
				certificates = value;
			}
		}

		/// <summary>
		/// Получает строку.
		/// </summary>
		/// <returns>Строка.</returns>
		public override string ToString()
		{
			// Logs only the length of HtmlResponse, not its content, so large pages do not flood
			// the log. A null response counts as 0, for example "{Result = Failed, Reason =
			// UnknownError, HtmlResponse.Length =0}". The doubled braces emit literal braces.
			return String.Format("{{Result = {0}, Reason = {1}, HtmlResponse.Length ={2}}}", Result, Reason, (HtmlResponse == null)?0:HtmlResponse.Length);
		}
	}
}
