/*
 * Reads and writes the list of message boards (digital notes) through a panel setting SOAP
 * service. Reading opens an enumeration, pulls pages until the service reports ALL_GET_COMPLETE,
 * then destroys the enumeration. Writing reads the current list first. It then either replaces
 * everything (multiset mode) or applies a diff: deletes, updates and appends, then, if any board
 * carries a NewPosition, re-reads the list and moves boards step by step into the requested order.
 * Each public call builds one service client from this adapter's Url, Timeout and UserToken and
 * uses it for the whole sequence.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using Fenvevo.Device.Controllers.SOAP.PanelSettings;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using System.Diagnostics;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.SOAP.SoapAdapters
{
    public sealed class MessageBoardSettingAdapter : SoapClientService, IMultisetAdjustable
    {
        private readonly log4net.ILog _logger = log4net.LogManager.GetLogger("fenvevo.log");

        #region Constructor

        public MessageBoardSettingAdapter()
            : base("http://127.0.0.1:9090/ws/km-wsdl/setting/panel_setting")
        {
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Every call yields a fresh client; callers dispose it through using once their sequence
        /// of requests is done.
        /// </summary>
        private IPanelSettingService CreatePanelSettingService()
        {
            return new PanelSettingService
            {
                Url = this.Url,
                Timeout = this.Timeout,
                UserToken = this.UserToken
            };
        }

        /// <summary>
        /// Failures surface as DeviceControllerException when raised here, and any other exception
        /// is replaced by a plain Exception with "UNEXPECTED_RESPONSE", so the original is only in
        /// the log.
        /// </summary>
        private List<DeviceController.Types.MessageBoard> GetMessageBoards(IPanelSettingService service)
        {
            _logger.Debug("Get message boards. Execution started");

            var messageBoards = new List<DeviceController.Types.MessageBoard>();
            try
            {

                _logger.Debug("Get message boards. Create enumeration");
                create_digital_note_enumerationRequest notesEnumerationRequest = new create_digital_note_enumerationRequest();
                // Zero is sent as the number for every enumeration this method opens.
                notesEnumerationRequest.number = 0;
                create_digital_note_enumerationResponse notesEnumerationResponse = service.create_digital_note_enumeration(notesEnumerationRequest);

                // Any result but SUCCESS stops the read before any page is requested.
                if (notesEnumerationResponse.result != RESULT_CODE_TYPE.SUCCESS)
                {
                    _logger.ErrorFormat("Get message boards failed. EnumerationResponse.Result == {0}", notesEnumerationResponse.result);
                    throw new DeviceControllerException("UNEXPECTED_RESPONSE");
                }

                _logger.Debug("Get message boards. Get message boards list request");
                get_digital_note_listRequest request;
                get_digital_note_listResponse getMessageBoardsResponse;
                // Every page request reuses the same enumeration handle. SUCCESS means more pages
                // follow; ALL_GET_COMPLETE still has its page processed and then ends the loop;
                // any other code throws.
                do
                {
                    request = new get_digital_note_listRequest();
                    request.enumeration = notesEnumerationResponse.enumeration;
                    getMessageBoardsResponse = service.get_digital_note_list(request);
                    if ((getMessageBoardsResponse.result != RESULT_CODE_TYPE.SUCCESS) &&
                        (getMessageBoardsResponse.result != RESULT_CODE_TYPE.ALL_GET_COMPLETE))
                    {
                        _logger.ErrorFormat("Get message boards failed. getNotesResponse.Result == {0}", getMessageBoardsResponse.result);
                        throw new DeviceControllerException("UNEXPECTED_RESPONSE");
                    }

                    var converter = new DeviceController.Convertors.MessageBoardItemConvertor();
                    // A page may carry no information, and entries the convertor cannot turn into
                    // a MessageBoard are dropped.
                    if (getMessageBoardsResponse.information != null)
                        foreach (DIGITAL_NOTE_INFORMATION_ENTRY information in getMessageBoardsResponse.information)
                        {
                            var messageBoard = converter.Vo2Ui(information) as DeviceController.Types.MessageBoard;
                            if (messageBoard != null)
                            {
                                messageBoards.Add(messageBoard);
                            }
                        }
                } while (getMessageBoardsResponse.result != RESULT_CODE_TYPE.ALL_GET_COMPLETE);

                _logger.Debug("Get message boards. Destroy enumeration");
                // The enumeration is destroyed only after the last page; a failure here is
                // rethrown and then wrapped by the outer catch.
                try
                {
                    destroy_digital_note_enumerationRequest destroyNoteEnumerationRequest = new destroy_digital_note_enumerationRequest();
                    destroyNoteEnumerationRequest.enumeration = notesEnumerationResponse.enumeration;
                    service.destroy_digital_note_enumeration(destroyNoteEnumerationRequest);
                }
                catch (Exception e)
                {
                    _logger.Error("Get message boards failed. destroy_digital_note_enumeration. Exception details: ", e);
                    throw;
                }

                _logger.Debug("Get message boards. Execution finished");

                return messageBoards;
            }
            catch (Exception e)
            {
                _logger.Error("Get message boards failed. GetMessageBoards. Exception details: ", e);
                // DeviceControllerException keeps its type; everything else is replaced below.
                if (e is DeviceControllerException)
                {
                    throw;
                }
                throw new Exception("UNEXPECTED_RESPONSE");
            }
        }

        /// <summary>
        /// setMessageBoards is a new list but holds the same MessageBoard objects as the caller's
        /// list. Because of this, Ids written into created boards later are also seen through
        /// messageBoards when ChangePriority runs.
        /// </summary>
        private void SetMessageBoards(IList<DeviceController.Types.MessageBoard> messageBoards)
        {
            _logger.Debug("Set message boards. Execution started");

            using (var service = CreatePanelSettingService())
            {
                var currentMessageBoards = GetMessageBoards(service);
                var setMessageBoards = new List<DeviceController.Types.MessageBoard>(messageBoards);

                // Diff mode runs in this order: delete, update, append, then reorder. Reordering
                // relies on appended boards being at the end of the refreshed list.
                if (!IsMultiset)
                {
                    List<DeviceController.Types.MessageBoard> created, updated, deleted;
                    ObtainChangedBoards(currentMessageBoards, setMessageBoards, out created, out updated, out deleted);
                    bool priorityChanged = IsMessageBoardPriorityChanged(setMessageBoards);

                    _logger.Debug("source messages:");
                    LogMessageBoards(currentMessageBoards);
                    _logger.Debug("target messages:");
                    LogMessageBoards(setMessageBoards);

                    _logger.Debug("created messages:");
                    LogMessageBoards(created);
                    _logger.Debug("updated messages:");
                    LogMessageBoards(updated);
                    _logger.Debug("deleted messages:");
                    LogMessageBoards(deleted);

                    bool isSourceCollectionChanged = false;

                    if (deleted.Count > 0)
                    {
                        DeleteMessageBoards(service, deleted.Select(note => note.Id).ToArray());
                        isSourceCollectionChanged = true;
                    }

                    if (updated.Count > 0)
                    {
                        UpdateMessageBoards(service, updated);
                        isSourceCollectionChanged = true;
                    }

                    if (created != null && created.Count > 0)
                    {
                        AppendMessageBoards(service, created);
                        isSourceCollectionChanged = true;
                    }

                    // Any delete, update or append changes the device's Ids and order, so the list
                    // is read again before new Ids are matched and positions compared.
                    if (priorityChanged)
                    {
                        if (isSourceCollectionChanged)
                        {
                            currentMessageBoards = GetMessageBoards(service);
                        }
                        // New boards arrive with Id 0; they take their device Ids here so
                        // ChangePriority can find them by Id.
                        ObtainNewBoardIdentifiers(currentMessageBoards, created);
                        ChangePriority(service, currentMessageBoards, messageBoards);
                    }
                }
                else
                {
                    // Multiset mode deletes every existing board and appends the whole target list
                    // in its given order, with no update or priority step.
                    if (currentMessageBoards.Count > 0)
                    {
                        DeleteMessageBoards(service, currentMessageBoards.Select(x => x.Id).ToArray());
                    }
                    if (setMessageBoards.Count > 0)
                    {
                        AppendMessageBoards(service, setMessageBoards);
                    }
                }

            }
            _logger.Debug("Set message boards. Execution finished");
        }

        /// <summary>
        /// Assumes appended boards occupy the last positions of sourceBoards in the order they were
        /// sent. Example: five boards after refresh and two appended gives startInd 3, so they get
        /// the Ids of sourceBoards[3] and [4]. The objects are changed in place.
        /// </summary>
        private static void ObtainNewBoardIdentifiers(List<DeviceController.Types.MessageBoard> sourceBoards, List<DeviceController.Types.MessageBoard> appendedBoards)
        {
            if (appendedBoards != null && appendedBoards.Count > 0)
            {
                int startInd = sourceBoards.Count - appendedBoards.Count();
                foreach (var board in appendedBoards)
                {
                    board.Id = sourceBoards[startInd++].Id;
                }
            }
        }

        /// <summary>
        /// Entries the convertor returns as null are dropped silently. Any add result code other
        /// than SUCCESS raises an exception.
        /// </summary>
        private void AppendMessageBoards(IPanelSettingService service, IEnumerable<DeviceController.Types.MessageBoard> messageBoards)
        {
            // All converted boards go to the service in a single add request.
            _logger.Debug("Add message boards. Execution started");

            try
            {
                var noteItems = new List<DIGITAL_NOTE_INFORMATION_ENTRY>();
                var converter = new DeviceController.Convertors.MessageBoardItemConvertor();
                foreach (var messageBoard in messageBoards)
                {
                    var x = converter.Ui2Vo(messageBoard) as DIGITAL_NOTE_INFORMATION_ENTRY;
                    if (x != null)
                    {
                        noteItems.Add(x);
                    }
                }

                add_digital_noteResponse addResponse = service.add_digital_note(noteItems.ToArray());
                _logger.DebugFormat("Add message boards. addResponse.Result == {0}", addResponse.result);
                if (addResponse.result != RESULT_CODE_TYPE.SUCCESS)
                {
                    throw new DeviceControllerException("UNEXPECTED_RESPONSE");
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Add message boards failed. Exception details: ", ex);
                throw;
            }

            _logger.Debug("Add message boards. Execution finished");
        }

        /// <summary>
        /// prioritySpecified is cleared so the update carries no priority, leaving order to
        /// ChangePriority. The result code is logged but not checked, unlike the add request.
        /// </summary>
        private void UpdateMessageBoards(IPanelSettingService service, IEnumerable<DeviceController.Types.MessageBoard> items)
        {
            _logger.Debug("Update message boards. Execution started");

            try
            {
                var noteItems = new List<DIGITAL_NOTE_INFORMATION_ENTRY>();
                var converter = new DeviceController.Convertors.MessageBoardItemConvertor();
                foreach (var messageBoard in items)
                {
                    var item = converter.Ui2Vo(messageBoard) as DIGITAL_NOTE_INFORMATION_ENTRY;
                    if (item != null)
                    {
                        item.prioritySpecified = false;
                        noteItems.Add(item);
                    }
                }

                update_digital_noteResponse updateResponse = service.update_digital_note(noteItems.ToArray());
                _logger.DebugFormat("Update message boards. updateResponse.Result == {0}", updateResponse.result);
            }
            catch (Exception ex)
            {
                _logger.Error("Update message boards failed. Exception details: ", ex);
                throw;
            }

            _logger.Debug("Update message boards. Execution finished");
        }

        /// <summary>
        /// All Ids are removed in one request; the result code is only logged.
        /// </summary>
        private void DeleteMessageBoards(IPanelSettingService service, int[] identifiers)
        {
            _logger.Debug("Delete message boards. Execution started");
            try
            {
                delete_digital_noteResponse deleteResponse = service.delete_digital_note(identifiers);
                _logger.DebugFormat("Delete message boards. deleteResponse.result == " + deleteResponse.result);
            }
            catch (Exception ex)
            {
                _logger.Error("Delete message boards failed. Exception details: ", ex);
                throw;
            }
            _logger.Debug("Delete message boards. Execution finished");
        }

        /// <summary>
        /// One call moves one note one step, toward TOP or toward LOW, so larger moves need
        /// repeated calls.
        /// </summary>
        private void ChangePriorityDigitalNote(IPanelSettingService service, int id, DIGITAL_NOTE_CHANGE_PRIORITY_TYPE direction)
        {
            _logger.Debug("Change priority message boards. Execution started");
            try
            {
                var priorityRequest = new change_priority_digital_noteRequest()
                {
                    id = id,
                    mode = direction
                };
                change_priority_digital_noteResponse priorityResponse = service.change_priority_digital_note(priorityRequest);
                _logger.DebugFormat("Change priority message board. ChangePriorityResponse.Result == {0}", priorityResponse.result);
            }
            catch (Exception ex)
            {
                _logger.Error("Change priority message board failed. Exception details: ", ex);
                throw;
            }
            _logger.Debug("Change priority message board. Execution finished");
        }

        /// <summary>
        /// Mirrors one device step in the local list so later index lookups match the device order.
        /// </summary>
        private static void Exchange(IList<DeviceController.Types.MessageBoard> list, int firstIndex, int secondIndex)
        {
            var tmp = list[firstIndex];
            list[firstIndex] = list[secondIndex];
            list[secondIndex] = tmp;
        }

        /// <summary>
        /// Walks target positions in order. A board that differs from source[i] and has a nonzero
        /// NewPosition is located in source by Id and moved |index - i| single steps, with each
        /// step mirrored by Exchange. Example: the board for target[1] is at source index 3, so d =
        /// 2 and mode is TOP; two calls swap source 3 with 2, then 2 with 1, leaving it at index 1.
        /// source must hold at least as many items as target, because source[i] is read for every
        /// i.
        /// </summary>
        private void ChangePriority(IPanelSettingService service, List<DeviceController.Types.MessageBoard> source, IList<DeviceController.Types.MessageBoard> target)
        {
            for (var i = 0; i < target.Count; i++)
            {
                if (target[i].Equals(source[i]) || target[i].NewPosition == 0)
                    continue;

                var localIndex = i;

                var index = source.FindIndex(x => x.Id == target[localIndex].Id);
                // A target board whose Id is not on the device is left where it is.
                if (index < 0)
                    continue;

                var d = index - i;
                var count = Math.Abs(d);

                // A positive d means the board sits later in source than wanted, so it moves
                // toward TOP; a negative d moves it toward LOW.
                var mode = (d > 0 ? DIGITAL_NOTE_CHANGE_PRIORITY_TYPE.TOP : DIGITAL_NOTE_CHANGE_PRIORITY_TYPE.LOW);

                var s = index;
                for (var j = 0; j < count; j++)
                {
                    ChangePriorityDigitalNote(service, target[i].Id, mode);
                    var t = (mode == DIGITAL_NOTE_CHANGE_PRIORITY_TYPE.TOP) ? s - 1 : s + 1;
                    Exchange(source, s, t);
                    s = t;
                }
            }
        }

        /// <summary>
        /// One board with a nonzero NewPosition is enough to trigger the reorder step.
        /// </summary>
        private static bool IsMessageBoardPriorityChanged(IEnumerable<DeviceController.Types.MessageBoard> target)
        {
            return target.Any(item => item.NewPosition != 0);
        }

        /// <summary>
        /// Id 0 marks a board the device does not have yet.
        /// </summary>
        private static void GetNewNotes(IEnumerable<DeviceController.Types.MessageBoard> changed, out List<DeviceController.Types.MessageBoard> result)
        {
            result = changed.Where(note => note.Id == 0).ToList();
        }

       /// <summary>
       /// Existing boards whose Id is absent from the target are deleted. Boards present in both
       /// are updated with the target's version when Title, DeviceToShow, PlaceToShow, Type,
       /// PriorityShow or Body differ. Target boards with a nonzero Id that the device lacks fall
       /// into none of the lists.
       /// </summary>
       private static void ObtainChangedBoards(IEnumerable<DeviceController.Types.MessageBoard> existed, List<DeviceController.Types.MessageBoard> changed, out List<DeviceController.Types.MessageBoard> created, out List<DeviceController.Types.MessageBoard> updated, out List<DeviceController.Types.MessageBoard> deleted)
        {
            updated = new List<DeviceController.Types.MessageBoard>();
            deleted = new List<DeviceController.Types.MessageBoard>();
            GetNewNotes(changed, out created);

            foreach (var item in existed)
            {
                var searchId = item.Id;
                var currentItem = changed.Find(x => x.Id == searchId);
                if (currentItem != null)
                {
                    var isUpdated = !(item.Title.Equals(currentItem.Title) &&
                                      item.DeviceToShow.Equals(currentItem.DeviceToShow) &&
                                      item.PlaceToShow.Equals(currentItem.PlaceToShow) &&
                                      item.Type.Equals(currentItem.Type) &&
                                      item.PriorityShow.Equals(currentItem.PriorityShow)) 
                                    || !item.Body.Equals(currentItem.Body);
                    if (isUpdated)
                    {
                        updated.Add(currentItem);
                    }
                }
                else
                {
                    deleted.Add(item);
                }
            }
        }

        /// <summary>
        /// Writes one line per board in a single debug entry; a null list logs nothing.
        /// </summary>
        private void LogMessageBoards(IEnumerable<DeviceController.Types.MessageBoard> messageBoards)
        {
            if (messageBoards != null)
            {
                var builder = new StringBuilder(Environment.NewLine);

                foreach (var messageBoard in messageBoards)
                {
                    builder.AppendLine(messageBoard.ToString());
                }

                _logger.Debug(builder.ToString());
            }
        }

        #endregion

        #region Public members

        /// <summary>
        /// Copied into every service client this adapter creates.
        /// </summary>
        public SOAP.Authentication.USERTOKEN_ENTRY UserToken { get; set; }
        /// <summary>
        /// Selects replace-all (true) or diff-and-reorder (false) in SetMessageBoards.
        /// </summary>
        public bool IsMultiset { get; set; }

        /// <summary>
        /// The request's contents are not read. The response reports SUCCESS only when the full
        /// read completes; failures are rethrown, not returned as a result code.
        /// </summary>
        public get_message_board_listResponse get_message_board_list(get_message_board_listRequest request)
        {
            _logger.Debug("get_message_board_list. Execution started");

            try
            {
                var result = new get_message_board_listResponse();
                using (var service = CreatePanelSettingService())
                {
                    var messageBoards = GetMessageBoards(service);
                    if (messageBoards != null)
                    {
                        result.Information = messageBoards.ToArray();
                    }
                    result.result = RESULT_CODE_TYPE.SUCCESS;
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.Error("get_message_board_list. Exception details: ", ex);
                throw;
            }
        }

        public set_message_board_listResponse set_message_board_list(set_message_board_listRequest request)
        {
            _logger.DebugFormat("set_message_board_list. Execution started. IsMultiset = {0}", IsMultiset);

            var response = new set_message_board_listResponse();

            try
            {
                // SUCCESS is set up front, and a failure never returns this response because the
                // exception is rethrown.
                response.result = RESULT_CODE_TYPE.SUCCESS;

                // Information is accepted as a MessageBoard array or an ArrayList. Anything else,
                // or null, skips the write and still returns SUCCESS.
                IList messageBoards = request.Information as DeviceController.Types.MessageBoard[];
                if (messageBoards == null && request.Information is ArrayList)
                {
                    messageBoards = request.Information as ArrayList;
                }

                if (messageBoards != null)
                {
                    var list = messageBoards.Cast<DeviceController.Types.MessageBoard>().ToList();
                    SetMessageBoards(list);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("set_message_board_list. Exception details: ", ex);
                throw;
            }

            _logger.Debug("set_message_board_list. Execution finished");

            return response;
        }

        #endregion
    }
}
