using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// Uniform result of a get or set. The value, its type code, an error code, an optional index
    /// and a user tag travel together.
    /// </summary>
    public class RequestResult
    {
        public const int VALUE_NULL = 0;
        public const int VALUE_INTEGER = 1;
        public const int VALUE_STRING = 2;
        /// <summary>
        /// List codes are 16 and above. VectorValue relies on this ordering, so new list types must
        /// stay at or above 16.
        /// </summary>
        public const int VALUE_LIST = 16;
        public const int VALUE_INTEGER_LIST = 17;
        public const int VALUE_STRING_LIST = 18;
        /// <summary>
        /// VALUE_ERROR is never assigned by setValue. It must be set through Type after storing the
        /// error object.
        /// </summary>
        public const int VALUE_ERROR = -2;
        public const int VALUE_UNKNOWN = -1;
        /// <summary>
        /// Get、Setの結果をエラー文字列で返す場合
        /// nullが返ってきた場合は、ProcMessageのErrorStringで取得する。
        /// エラー文字列は処理系に依存する
        /// </summary>
        private string errorString = null;
        /// <summary>
        /// リストの場合にエラー情報を返すための拡張
        /// リスト以外の場合は直接値として返す
        /// </summary>
        private ArrayList extendedErrorObject = null;
        /// <summary>
        /// 結果情報を拡張形式で返すか
        /// false: 従来通り値のみ返す
        /// true: 値、追加情報（エラー情報等）、その他の情報を格納したオブジェクトを返し、
        /// 結果の解析は呼び出し元へ委ねる。
        /// </summary>
        private bool isExtendedResult = false;

        /// <summary>
        /// Error code of the request operation, 0 when no error occurred.
        /// </summary>
        protected int error = 0;
        /// <summary>
        /// Type definition for the value object.
        /// </summary>
        protected int type = 0;
        /// <summary>
        /// Result object of get operation or set operation.
        /// </summary>
        protected object resultValue = null;
        /// <summary>
        /// Index for the result value of get operation or set operation.
        /// </summary>
        protected ArrayList index = null;
        /// <summary>
        /// User tag for get operation or set operation.
        /// </summary>
        protected object tag = null;

        public string ErrorString
        {
            get
            {
                return errorString;
            }
            set
            {
                errorString = value;
            }
        }

        public ArrayList ExtendedErrorObject
        {
            get
            {
                return extendedErrorObject;
            }
            set
            {
                this.extendedErrorObject = value;
            }
        }

        public bool IsExtendedResult
        {
            get
            {
                return isExtendedResult;
            }
            set
            {
                this.isExtendedResult = value;
            }
        }

        /// <summary>
        /// Get index for the result value of get operation or set operation.
        /// </summary>
        /// <returns> index for the result value of get operation or set operation. </returns>
        public virtual ArrayList Index
        {
            get
            {
                return index;
            }
            set
            {
                // The list is cloned, so later changes by the caller do not reach this result.
                // Passing null throws here.
                index = (ArrayList)value.Clone();
            }
        }

        /// <summary>
        /// Get type for the result value of get operation or set operation.
        /// </summary>
        /// <returns> type for the result value of get operation or set operation. </returns>
        public virtual int Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        /// <summary>
        /// Get string value for the result value of get operation or set operation.
        /// </summary>
        /// <returns> string value for the result value of get operation or set operation. </returns>
        public virtual string StringValue
        {
            get
            {
                if (type == VALUE_STRING)
                {
                    return (string)resultValue;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Get integer value for the result value of get operation or set operation.
        /// </summary>
        /// <returns> integer value for the result value of get operation or set operation. </returns>
        public virtual int IntegerValue
        {
            get
            {
                if (type == VALUE_INTEGER)
                {
                    // The type code and the stored value are kept in step only by setValue. If
                    // Type is set by hand to VALUE_INTEGER over a non-int value, this cast throws.
                    return (int)resultValue;
                }
                else
                {
                    return VALUE_UNKNOWN;
                }
            }
        }

        /// <summary>
        /// Get vector value for the get operation or set operation.
        /// </summary>
        /// <returns> vector for the get operation or set operation. </returns>
        public virtual ArrayList VectorValue
        {
            get
            {
                // Any list type (16, 17, 18) returns the stored value cast to ArrayList.
                if (type >= VALUE_LIST)
                {
                    return (ArrayList)resultValue;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// If the error object is returned by the operator object,
        /// this method returns the error object.
        /// If setValue is called with error object, this method always returns null
        /// if type of the error object is not VALUE_ERROR.
        /// </summary>
        /// <returns> value when type of this object is VALUE_ERROR
        ///         null when type of this object is otherwise type </returns>
        public virtual object ErrorObject
        {
            get
            {
                if (type == VALUE_ERROR)
                {
                    return resultValue;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Get user tag.
        /// </summary>
        public virtual  object Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        public RequestResult()
        {
        }

        public RequestResult(object value)
        {
            setValue(value);
        }

        public RequestResult(object value, ArrayList index)
        {
            setValue(value);
            // Index is assigned after setValue. A null index throws in the Index setter.
            Index = index;
        }

        /// <summary>
        /// Determine whether request operation has error.
        /// </summary>
        /// <returns> <code>true</code> if the request operation has error,
        ///         <code>false</code> otherwise. </returns>
        public virtual bool isError()
        {
            // A nonzero error code marks failure whatever value is stored.
            return error != 0;
        }

        public virtual bool IsSuccess()
        {
            return !isError();
        }

        /// <summary>
        /// Get error code reported by the request operation.
        /// </summary>
        /// <returns> error code reported by the request operation,
        ///         0 when the request operation is succeeded. </returns>
        public virtual int getError()
        {
            return error;
        }

        /// <summary>
        /// Get result value for the request operation.
        /// </summary>
        /// <returns> result value for the request operation. </returns>
        public virtual object getValue()
        {
            // An error object stored as the value is hidden from callers of getValue and is
            // exposed only through ErrorObject.
            if (type == VALUE_ERROR)
            {
                return null;
            }
            else
            {
                return resultValue;
            }
        }

        /// <summary>
        /// Set error code.
        /// </summary>
        /// <param name="error">  error code. </param>
        public virtual void setError(int error)
        {
            this.error = error;
        }

        /// <summary>
        /// Set result value for the get operation or set operation.
        /// <p>
        /// If specified value is not an integer, a string or an ArrayList,
        /// Type is set to VALUE_UNKNOWN.
        /// </summary>
        /// <param name="value">  value </param>
        public virtual void setValue(object value)
        {
            this.resultValue = value;
            // Only int, string and ArrayList are recognised. A typed array or generic list is
            // stored but reported as VALUE_UNKNOWN.
            if (value is int)
            {
                Type = RequestResult.VALUE_INTEGER;
            }
            else if (value is string)
            {
                Type = RequestResult.VALUE_STRING;
            }
            else if (value is ArrayList)
            {
                Type = RequestResult.VALUE_LIST;
            }
            else
            {
                Type = RequestResult.VALUE_UNKNOWN;
            }
        }
    }
}
