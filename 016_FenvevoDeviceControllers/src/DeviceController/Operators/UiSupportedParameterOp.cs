/*
 * Returns the parameters a model supports for a property, read from the UiModelHandler singleton.
 * init or SetPropertyID must set propID, and modelName must be set, before GetProperty runs.
 * GetProperty removes a fixed offset from propID, asks the handler for the supported type and then
 * the parameter list, and maps missing data to error results. Unless the caller's Hashtable
 * carries an "original" key, SetCorrectIndexes reorders the list so each parameter sits at the
 * 1-based position the handler gives for it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Core.Converters;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class UiSupportedParameterOp : OperatorImpl
    {
		private const string EMPTY = "";

        public UiSupportedParameterOp() 
        {
            
        }

        public override void SetPropertyID(int value)
        {
            propID = value;
        }

        public override int init(string modelName, int propID)
        {
            this.modelName = modelName;
            this.propID = propID;
            return 0;
        }

        public override RequestResult GetProperty(object idparam)
        {
            // The offset is taken off the propID field itself. A second GetProperty on the same
            // instance, without init or SetPropertyID in between, subtracts it again. For example,
            // 2104323 becomes 7171 after one call.
            int FAXCHECKER_FLAG = 2097152;
            propID -= FAXCHECKER_FLAG;

            UiModelHandler handler = UiModelHandler.getUiModelHandler();

            string type = handler.getSupportedType(propID, modelName);
            if (type == null) return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			if (type.Equals(EMPTY)) return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

            ArrayList supportedParamList = handler.getSupportedParameter(propID, type);
            if (supportedParamList == null) return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

            RequestResult retval;
			// After the offset is removed, these IDs are 7171, 7173, 7172, 7174, 7197 and 7198.
			// For them a one-item list is returned as its single element. Every other case returns
			// the ArrayList itself.
			if (supportedParamList.Count == 1 && (propID == 2104323 - FAXCHECKER_FLAG ||
				propID == 2104325 - FAXCHECKER_FLAG ||
				propID == 2104324 - FAXCHECKER_FLAG ||
				propID == 2104326 - FAXCHECKER_FLAG ||
				propID == 2104349 - FAXCHECKER_FLAG ||
                propID == 2104350 - FAXCHECKER_FLAG))
            {
                retval = new RequestResult(supportedParamList[0]);
            }
            else
            {
				// Only a Hashtable containing "original" skips the reordering. A null or
				// non-Hashtable idparam gets the reordered list.
				if (idparam == null || !(idparam is Hashtable) || ((Hashtable)idparam).ContainsKey("original") == false)
					SetCorrectIndexes(ref supportedParamList);

                retval = new RequestResult(supportedParamList);
            }
            return retval;
        }

        /// <summary>
        /// Builds a new list that puts each item with a known position at slot position-1 and pads
        /// any gap with "[[STUB]]". Items with no position are appended in their original order.
        /// For example, with positions {"B":3} and input [A,B,C], A is added to give [A]. Then B's
        /// position 3 is past the end, so the list is padded to [A,STUB] and B is appended, giving
        /// [A,STUB,B]. Finally C is appended, giving [A,STUB,B,C]. With {"B":1} and input [A,B], B
        /// takes slot 0 and the displaced A moves to the end, giving [B,A].
        /// </summary>
        private void SetCorrectIndexes(ref ArrayList supportedParamList)
        {
            try
            {
                UiModelHandler uiModelHandler = UiModelHandler.getUiModelHandler();
                Dictionary<string, int> ParamPositionDictionary = uiModelHandler.getSupportedParameterPosition(propID);

                // When the handler has no position map for this property, the list keeps the
                // handler's order.
                if (ParamPositionDictionary == null)
                    return;

                ArrayList SupportedParamListWithCorrectIndexes = new ArrayList();
                //в XML файле в имени параметра проставляется правильный индекс
                foreach (string SupportedParamListItem in supportedParamList)
                {
                    //если элемент XML содержит имя параметра, то ставим его с корректным индексом
                    if (ParamPositionDictionary.ContainsKey(SupportedParamListItem))
                    {
                        // The slot already exists, either as a stub or as an item, and it is
                        // overwritten; an item that was already there moves to the end.
                        if (ParamPositionDictionary[SupportedParamListItem] <= SupportedParamListWithCorrectIndexes.Count)
                        {
                            // A position of 0 or less makes the index negative. ArrayList then
                            // throws ArgumentOutOfRangeException, which abandons the whole
                            // reorder. A non-string item fails the foreach cast the same way.
                            object displacedItem = SupportedParamListWithCorrectIndexes[ParamPositionDictionary[SupportedParamListItem] - 1];
                            SupportedParamListWithCorrectIndexes[ParamPositionDictionary[SupportedParamListItem] - 1] = SupportedParamListItem;
                            if (!"[[STUB]]".Equals(displacedItem))
                                SupportedParamListWithCorrectIndexes.Add(displacedItem);
                            continue;
                        }

                        //если в XML есть параметр с некорректным индексом, то дополняем исходный список до корректного индекса
                        for (int i = SupportedParamListWithCorrectIndexes.Count; i < ParamPositionDictionary[SupportedParamListItem] - 1; i++)
                            SupportedParamListWithCorrectIndexes.Add("[[STUB]]");
                    }

                    SupportedParamListWithCorrectIndexes.Add(SupportedParamListItem);
                }

                // The caller's list is replaced only after the loop finishes, so any exception
                // leaves it exactly as it was.
                supportedParamList = SupportedParamListWithCorrectIndexes;

            }
            catch (Exception exception)
            {
                LogManager.GetLogger("fenvevo.log").Error("UiSupportedParameterOp: Exception: ", exception);
            }
            
        }

    }
}
