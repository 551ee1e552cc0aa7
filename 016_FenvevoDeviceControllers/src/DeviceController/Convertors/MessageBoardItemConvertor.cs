using System;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    public sealed class MessageBoardItemConvertor
    {
        private readonly log4net.ILog _logger = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Convertor value object of Core side into the value object of Device Controller side
        /// <para>In this function, this method is used to convert the value object of Core side into
        /// the value object of Device Controller side.</para>
        /// <para>The value object of Core side is defined as DIGITAL_NOTE_INFORMATION_ENTRY in Fenvevo.Device.Controllers.SOAP.PanelSettings namespace</para>
        /// <para>The value object of Device Controller is defined as MessageBoard in Fenvevo.Device.Controllers.DeviceController.Types namespace</para>
        /// </summary>
        /// <param name="value">input value which is value object of Core side</param>
        /// <returns>value object in Device Controller side</returns>
        public object Vo2Ui(Fenvevo.Device.Controllers.SOAP.PanelSettings.DIGITAL_NOTE_INFORMATION_ENTRY value)
        {
            Fenvevo.Device.Controllers.DeviceController.Types.MessageBoard item = null;
            if (value != null)
            {
                item = new Fenvevo.Device.Controllers.DeviceController.Types.MessageBoard();
                // Optional fields are copied only when their Specified flag is set, so unset
                // fields keep the item's defaults.
                if (value.idSpecified)
                {
                    item.Id = value.id;
                }

                if (value.message_information != null)
                {
                    if (value.message_information.title != null)
                    {
                        item.Title = value.message_information.title;
                    }
                }

                if (value.prioritySpecified)
                {
                    item.Priority = value.priority;
                }

                // Display area and target are converted even when the service marks them
                // unspecified.
                item.DeviceToShow = MessageBoardDeviceToShowConverter.Instance.ToString(value.display_area);
                item.PlaceToShow = MessageBoardPlaceToShowConvertor.Instance.ToString(value.panel_display_target);

                if (value.data_typeSpecified)
                {
                    item.Type = MessageBoardTypeConvertor.Instance.ToString(value.data_type);
                }

                if (value.showing_information_boardSpecified)
                {
                    // Any value other than ON, including an unknown one, maps to false.
                    item.PriorityShow = value.showing_information_board == Fenvevo.Device.Controllers.SOAP.PanelSettings.ON_OFF_TYPE.ON;
                }

                if (value.message_information != null)
                {
                    item.Body = value.message_information.body;
                    if (item.Body != null)
                    {
                        // The service uses bare line feeds; they are widened to the platform
                        // newline for display.
                        item.Body = item.Body.Replace("\n", Environment.NewLine);
                    }

                    if (value.message_information.last_update != null)
                    {
                        // A missing timestamp leaves LastUpdate at the item's default.
                        item.LastUpdate = DateTimeEntryConvertor.Convertor.ToApplication(value.message_information.last_update);
                    }
                }
            }

            return item;
        }

        /// <summary>
        /// Convertor value object of Device Controller side into the value object of Core side
        /// <para>In this function, this method is used to convert the value object of Device Controller side into
        /// the value object of Core side.</para>
        /// <para>The value object of Device Controller is defined as MessageBoard in Fenvevo.Device.Controllers.DeviceController.Types namespace</para>
        /// <para>The value object of Core side is defined as DIGITAL_NOTE_INFORMATION_ENTRY in Fenvevo.Device.Controllers.SOAP.PanelSettings namespace</para>
        /// </summary>
        /// <param name="item">input value which is value object of Device Controller side</param>
        /// <returns>value object in Core side</returns>
        public object Ui2Vo(Fenvevo.Device.Controllers.DeviceController.Types.MessageBoard item)
        {
            Fenvevo.Device.Controllers.SOAP.PanelSettings.DIGITAL_NOTE_INFORMATION_ENTRY digitalNote = null;
            if (item != null)
            {
                digitalNote = new Device.Controllers.SOAP.PanelSettings.DIGITAL_NOTE_INFORMATION_ENTRY();
                try
                {
                    // An Id of 0 is taken as "no id", so idSpecified stays false and the id is
                    // left out of the request.
                    if (item.Id != 0)
                    {
                        digitalNote.id = item.Id;
                        digitalNote.idSpecified = true;
                    }

                    // The message entry is always created, so title, body and timestamp have a
                    // place even when empty.
                    digitalNote.message_information = new Fenvevo.Device.Controllers.SOAP.PanelSettings.DIGITAL_NOTE_MESSAGE_ENTRY();
                    if (item.Title != null)
                    {
                        digitalNote.message_information.title = item.Title;
                    }

                    digitalNote.priority = item.Priority;
                    digitalNote.prioritySpecified = true;
                    // A null or empty device text leaves display_area unspecified rather than
                    // converting it.
                    if (!String.IsNullOrEmpty(item.DeviceToShow))
                    {
                        digitalNote.display_area = MessageBoardDeviceToShowConverter.Instance.ToEnum(item.DeviceToShow);
                        digitalNote.display_areaSpecified = true;
                    }
                    digitalNote.panel_display_target = MessageBoardPlaceToShowConvertor.Instance.ToEnum(item.PlaceToShow);
                    digitalNote.data_type = MessageBoardTypeConvertor.Instance.ToEnum(item.Type);
                    digitalNote.data_typeSpecified = true;
                    // Assumes OFF and ON map to 0 and 1 in ON_OFF_TYPE.
                    digitalNote.showing_information_board = (Fenvevo.Device.Controllers.SOAP.PanelSettings.ON_OFF_TYPE)(item.PriorityShow ? 1 : 0);
                    digitalNote.showing_information_boardSpecified = true;
                    if (item.Body != null)
                    {
                        digitalNote.message_information.body = item.Body;
                    }

                    digitalNote.message_information.last_update = DateTimeEntryConvertor.Convertor.ToService(item.LastUpdate);
                }
                catch (Exception ex)
                {
                    _logger.Error("Exception while converting DigitalNote from UI to VO", ex);
                    digitalNote = null;
                }
            }

            return digitalNote;
        }
    }
}
