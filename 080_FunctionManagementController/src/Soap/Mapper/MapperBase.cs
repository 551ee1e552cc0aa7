using System;
using System.Collections.Generic;
using System.Linq;

namespace FunctionManagement.Controller.Soap.Mapper
{
    /// <summary>
    /// Base mapper class
    /// </summary>
    /// <typeparam name="TData">Type to map from</typeparam>
    /// <typeparam name="TSoap">Type to map to</typeparam>
    public abstract class MapperBase<TData, TSoap>
    {
        #region private variables

        /// <summary>
        /// Mapping object for <see cref="TData"/> type
        /// </summary>
        protected readonly Dictionary<TData, TSoap> Mapping = new Dictionary<TData, TSoap>();

        #endregion

        #region publioc methods

        /// <summary>
        /// Maps data object to soap object
        /// </summary>
        /// <param name="data">Data object to map</param>
        /// <returns>Mapped data</returns>
        public virtual TSoap ToSoapData(TData data)
        {
            // Throws KeyNotFoundException for a value that has no entry.
            return Mapping[data];
        }

        /// <summary>
        /// Maps soap object to data object
        /// </summary>
        /// <param name="soap">Soap object to map</param>
        /// <returns>Mapped data</returns>
        public virtual TData ToDataObject(TSoap soap)
        {
            // A linear scan by value that returns the first match, so if two keys share a value
            // the result depends on dictionary order.
            foreach (var item in Mapping.Keys.Where(key => Mapping[key].Equals(soap)))
            {
                return item;
            }

            // Reached for a value with no entry, so an unexpected device value fails here instead
            // of being defaulted.
            throw new ArgumentException(string.Format("\"{0}\" value wasn't found", soap));
        }

        #endregion

        #region abstract methods

        /// <summary>
        /// Initializes mapping
        /// </summary>
        protected abstract void InitMapping();

        #endregion
    }
}
