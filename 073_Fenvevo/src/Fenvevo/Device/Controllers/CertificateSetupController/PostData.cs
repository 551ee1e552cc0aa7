using System;
using System.Text;
using System.Web;
using System.Net;
using System.Collections.Generic;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    /// <summary>
    ///  класс POST запроса для отправки на сервер файла
    /// </summary>
    public class PostData
    {
        #region Поля

        private List<PostDataParam> m_Params;

        #endregion Поля

        #region Свойства

        // список параметров для отправки
        public List<PostDataParam> Params
        {
            get { return m_Params; }
            set { m_Params = value; }
        }


        #endregion Свойства

        #region Методы
        // конструктор
        public PostData()
        {
            // Starts with an empty list; with no parameters the form is URL-encoded and the body
            // is empty.
            this.m_Params = new List<PostDataParam>();
        }

        //получить массив байтов для отправки
        public byte[] GetPostData(HttpWebRequest request)
        {
            List<byte> resultData = new List<byte>();

            DateTime currentDate = DateTime.Now;

            // The boundary is built from the local time down to ten-millionths of a second, which
            // keeps it from repeating between calls.
            string boundary = "------DataSender" + currentDate.ToString("yyyyMMddhhmmssfffffff");

            StringBuilder stringData = new StringBuilder();

            //существуют ли бинарные данные для отправки?
            bool hasBinary = false;

            // One encoding is used for both the part headers and the field values, so both are
            // sent as UTF-8.
            Encoding encoding = Encoding.UTF8;
            //ищем файлы для отправки
            foreach (PostDataParam item in this.m_Params)
            {
                // One non-field parameter is enough to switch the whole body to multipart form
                // data.
                if (item.Type != PostDataParamType.Field)
                {
                    hasBinary = true;
                    break;
                }
            }

            //если есть файлы для отправки, то используем тип запроса - multipart/form-data
            if (hasBinary)
            {
                //ставим тип данных для отправки
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                // The header advertises the bare boundary, while the body lines need the leading
                // "--"; the closing marker then adds a trailing "--".
                boundary = "--" + boundary;
                // если есть бинарные данные то выполним сборку данных в бинарный массив
                foreach (PostDataParam item in this.m_Params)
                {
                    //ставим разделитель данных
                    stringData.AppendLine(boundary);

                    // Field parts stay in the string builder and reach the byte array only with
                    // the next file part or with the closing boundary, so field and file order is
                    // kept.
                    if (item.Type == PostDataParamType.Field)
                    {
                        // заполняем обычные поля
                        stringData.AppendLine(string.Format("Content-Disposition: form-data; name=\"{0}\"", item.Name));
                        stringData.AppendLine();
                        stringData.AppendLine(item.Value);
                    }
                    else
                    {
                        //заполняем данные о файле
                        stringData.AppendLine(string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"", item.Name, item.FileName));
                        // Text and certificate files get a fixed Content-Type; image and binary
                        // files are also marked as binary transfer.
                        switch (item.Type)
                        {

                            case PostDataParamType.TextFile:
                                stringData.AppendLine("Content-Type: text/plain");
                                break;

                            case PostDataParamType.ImageFile:
                                // The type is taken from the text after the last dot: "logo.png"
                                // gives "image/png". With no dot the whole name is used; a name
                                // ending in a dot gives an empty extension and no Content-Type
                                // line.
                                string[] nameParts = item.FileName.Split('.');
                                string ext = nameParts[nameParts.Length - 1];
                                if (!ext.Equals(string.Empty))
                                {
                                    stringData.AppendLine("Content-Type: image/" + ext);
                                }
                                stringData.AppendLine("Content-Transfer-Encoding: binary");
                                break;

                            // Binary parts get no Content-Type line at all.
                            case PostDataParamType.BinaryFile:
                                stringData.AppendLine("Content-Transfer-Encoding: binary");
                                break;

                            case PostDataParamType.CertificateFile:
                                stringData.AppendLine("Content-Type: application/octet-stream");
                                break;

                            case PostDataParamType.CertificateFile2:
                                stringData.AppendLine("Content-Type: application/x-x509-ca-cert");
                                break;
                        }

                        // The blank line ends the part headers; the file bytes follow right after
                        // it.
                        stringData.AppendLine();

                        //сливаем байты из стринга и байты файла в один массив
                        resultData.AddRange(encoding.GetBytes(stringData.ToString()));
                        // File bytes go in raw, never text-encoded, so the header text must be
                        // flushed to bytes first; the builder is then reset so no header is
                        // written twice.
                        resultData.AddRange(item.Data);
                        stringData = new StringBuilder();

                        // добавляем разделитель строк
                        stringData.AppendLine();
                    }
                }
                //ставим окончание данных
                stringData.AppendLine(boundary + "--");
                //сливаем байты из стринга и байты файла в один массив
                resultData.AddRange(encoding.GetBytes(stringData.ToString()));
                return resultData.ToArray();
            }
            else
            {
                //устанавливаем тип запроса
                request.ContentType = "application/x-www-form-urlencoded";
                //делаем строку запроса с данными
                string postString = "";
                foreach (PostDataParam item in this.m_Params)
                {
                    // Only fields are written here; with no files present, every parameter is a
                    // field.
                    if (item.Type == PostDataParamType.Field)
                    {
                        // Each pair starts with "&", so the body also begins with one. Spaces in
                        // values become "%20" instead of "+"; names keep "+". Field "a b" with
                        // value "x y" gives "&a+b=x%20y".
                        postString += "&" + HttpUtility.UrlEncode(item.Name) + "=" + HttpUtility.UrlEncode(item.Value).Replace("+", "%20");
                    }
                }
                //возвращаем данные для запроса
                return Encoding.UTF8.GetBytes(postString);
            }
        }
        #endregion Методы
    }

    #region Вспомогательные классы

    /// <summary>
    ///  класс параметра для пост запроса
    /// </summary>
    public class PostDataParam
    {
        /// <summary>
        /// конструктор для обычного поля
        /// </summary>
        /// <param name="name">имя</param>
        /// <param name="value">значение</param>
        public PostDataParam(string name, string value)
        {
            Name = name;
            Value = value;
            Type = PostDataParamType.Field;
        }

        /// <summary>
        /// конструктор для файла
        /// </summary>
        /// <param name="name">имя</param>
        /// <param name="fileName">имя файла</param>
        /// <param name="data">бинарные данные файла</param>
        /// <param name="fileType">тип файла</param>
        public PostDataParam(string name, string fileName, byte[] data, PostDataParamType fileType)
        {
            // Value stays unset for file parameters; only the field constructor sets it.
            Name = name;
            Data = data;
            Type = fileType;
            FileName = fileName;
        }

        #region Поля

        //имя
        private string name;
        //имя файла
        private string fileName;
        //бинарные данные файла
        private byte[] data;
        //значение поля
        private string value;
        //тип параметра
        private PostDataParamType type;

        #endregion Поля

        #region Свойства

        //имя
        public string Name
        {
            get { return name; }
            set { this.name = value; }
        }
        //имя файла
        public string FileName
        {
            get { return fileName; }
            set { this.fileName = value; }
        }
        //бинарные данные файла
        public byte[] Data
        {
            get { return data; }
            set { this.data = value; }
        }
        //значение поля
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
        //тип параметра
        public PostDataParamType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        #endregion Свойства
    }

    /// <summary>
    /// Принимает только сертификаты, прошедшие проверку
    /// </summary>
    public class TrustAllCertificatePolicy : ICertificatePolicy
    {
        public TrustAllCertificatePolicy()
            : base()
        { }

        public bool CheckValidationResult(ServicePoint sp, X509Certificate cert, WebRequest req, int problem)
        {
            // The connection is accepted only when the certificate check reported no problem (code
            // zero).
            return problem == 0;
        }
    }

    #endregion Вспомогательные классы

}
