/*
 * Lets the user turn a scheduled sanitization time on or off, pick its year, month, day and hour,
 * and set the other sanitization options. The constructor creates the entity builder, lays out the
 * controls and hooks the panel's expanding event. InitSectionEntity gives each row panel a numeric
 * tag; the same numbers serve as property IDs in the rest of the class. FinishLoading and the
 * radio buttons enable the four date properties only while scheduling is on. GetSaveSection first
 * validates the date and then, in single-set mode, makes sure all four date parts are saved
 * together.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    /// <summary>
    /// Данные для очистки
    /// </summary>
    public sealed partial class DataSanitization : PropSectionControl
    {
        /// <summary>
        /// Default section identifier, which callers can replace through SectionId.
        /// </summary>
        private string sectionId = "Data Sanitization";

        /// <summary>
        /// Builds the section entity, honouring MultiSetStyle.
        /// </summary>
        private readonly DataSanitizationEntBuilder sectionEntityBuilder;

        /// <summary>
        /// Stays false until UpdateControlStates runs; ValidateDateRange checks dates only after
        /// that.
        /// </summary>
        private bool isExpanded;

        #region Ctor and SectionControl base impl

        /// <summary>
        /// Создает экземпляр класса Данные для очистки
        /// </summary>
        public DataSanitization()
            : base()
        {
            sectionEntityBuilder = new DataSanitizationEntBuilder();
            InitializeComponent();
            // Subscribed after InitializeComponent, because cpnlSection exists only once the
            // designer code has run.
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        
        /// <summary>
        /// Задает идентификатор секции
        /// </summary>
        public override string SectionId
        {
            get
            {
                return sectionId;
            }
            set
            {
                sectionId = value;
            }
        }

        /// <summary>
        /// Задает панель секции
        /// </summary>
        public override Panel SectionPanel
        {
            get
            {
                return cpnlSection;
            }
        }

        /// <summary>
        /// Задает панель свойств секции
        /// </summary>
        protected override Panel FlowPanel
        {
            get
            {
                return flowPanel;
            }
        }

        /// <summary>
        /// Сворачивает секцию
        /// </summary>
        /// <param name="isCollapsed">Признак, указывающий, что секция свернута</param>
        public override void Collapse(bool isCollapsed)
        {
            cpnlSection.Collapsed = isCollapsed;
        }

        /// <summary>
        /// Инициализирует сущность секции
        /// </summary>
        /// <returns>новая секция</returns>
        protected override SectionEntity InitSectionEntity()
        {
            // The entity is built first, then each row panel is tagged with its property ID; 60046
            // to 60049 are the year, month, day and hour rows.
            SectionEntity sectionEntity = sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
            #region Set the specific tags for Datetime
            pnlScheduleASanitizationTime.Tag = 60040;
            pnlReserveTimeYear.Tag = 60046;
            pnlReserveTimeMonth.Tag = 60047;
            pnlReserveTimeDay.Tag = 60048;
            pnlReserveTimeHour.Tag = 60049;
            pnlDeviceUserAfterSanitization.Tag = 60041;
            pnlDataOverwriteMethod.Tag = 60195;
            #endregion
            return sectionEntity;
        }


        #endregion Ctor and SectionControl base impl

        #region Init Section Control
        
        private delegate void UpdateControlsDelegate();

        private delegate void UpdateControlStateDelegate();

        /// <summary>
        /// Enables properties 60046 to 60049 exactly when the On button is checked and disables
        /// them otherwise, then marks the section as expanded so validation applies.
        /// </summary>
        private void UpdateControlStates()
        {
            PropertyEntity reserveADateTime = GetSectionEntity().GetProperty(60046);
            bool radiobuttonon = false;

            isExpanded = true;
           
                radiobuttonon = rdBtnReserveASanitizationTimeOn.Checked;

                SetPropertyEnabled(60046, radiobuttonon);
                SetPropertyEnabled(60047, radiobuttonon);
                SetPropertyEnabled(60048, radiobuttonon);
                SetPropertyEnabled(60049, radiobuttonon);
        }

        /// <summary>
        /// Both radio buttons share this handler, so switching fires it twice, once for the cleared
        /// button and once for the checked one. The result depends only on the On button, so both
        /// calls give the same state.
        /// </summary>
        private void rdBtnReserveASanitizationTimeOn_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private DateTime GetSavedDate(PropertyEntity property)
        {
            return GetSetDate();
        }

        /// <summary>
        /// Builds the date from the four spinners with minutes and seconds at zero; for example
        /// 2024, 2, 29, 13 gives 29 Feb 2024 13:00. numericUpDown_ValueChanged keeps the day within
        /// the chosen month.
        /// </summary>
        private DateTime GetSetDate()
        {
            int year = (int)numericUpDownYear.Value;
            int month = (int)numericUpDownMonth.Value;
            int day = (int)numericUpDownDay.Value;
            int hour = (int)numericUpDownHour.Value;

            return new DateTime(year, month, day, hour, 0, 0);
        }

        /// <summary>
        /// Fails only when scheduling is on and the section has been expanded. The picked date is
        /// then compared with the value of property 60043. Example: picked 1 May 2023 10:00 against
        /// 1 Jun 2023 gives false, so GetSaveSection throws. A parse failure of 60043 happens
        /// outside the try and propagates, while an exception inside the try counts as valid.
        /// </summary>
        private bool ValidateDateRange()
        {
            if (isExpanded && rdBtnReserveASanitizationTimeOn.Checked == true)
            {
                DateTime date = GetSetDate();

                DateTime currentTime = DateTime.Parse(GetSectionEntity().GetProperty(60043).Value.ToString());

                try
                {
                    if (GetSectionEntity().GetProperty(60046).Value.ToString() != null && date < currentTime)
                    {

                        return false;
                    }
                }
                    
                catch (Exception)
                {

                    return true;
                }
                

            }

            return true;
        }

        /// <summary>
        /// Called from another thread, this re-enters itself on the UI thread through Invoke and
        /// returns. base.FinishLoading therefore runs once, inside the nested call.
        /// </summary>
        public override void FinishLoading()
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateControlsDelegate(FinishLoading));
                return;
            }
            else
            {
                UpdateControlStates();
            }
            base.FinishLoading();
        }

        #endregion

        #region Save Section methods

        /// <summary>
        /// Значение, указывающее, что недопустимо числовое значение
        /// </summary>
        public class InvalidValueException : Exception
        {
            /// <summary>
            /// Создает экземпляр класса InvalidValueException
            /// </summary>
            public InvalidValueException()
                : base()
            {
            }

            /// <summary>
            /// Создает экземпляр класса InvalidValueException
            /// </summary>
            public InvalidValueException(string message)
                : base(message)
            {
            }

            /// <summary>
            /// Создает экземпляр класса InvalidValueException
            /// </summary>
            public InvalidValueException(string message, Exception inner)
                : base(message, inner)
            {
            }
        }

        /// <summary>
        /// Получает сохраненную секцию
        /// </summary>
        public override SectionEntity GetSaveSection()
        {
            // Single-set mode checks that the scheduled date is not in the past.
            if(!MultiSetStyle)
            {
                if (ValidateDateRange() == false)
                {
                    throw new InvalidValueException(LocalizeManager.GetLocalized("invalid_date_error"));
                }
            }
            else
            {
                // For Multi Set we need to verify user has selected some of the date value or not.
                int countDefinedDateVal = 0;
                // In multi-set mode an empty Text means the spinner was left unset. Each filled
                // spinner is counted.
                if(numericUpDownYear.Text!= "")
                {
                    countDefinedDateVal++;
                }
                if (numericUpDownMonth.Text!= "")
                {
                    countDefinedDateVal++;
                }
                if (numericUpDownDay.Text != "")
                {
                    countDefinedDateVal++;
                }
                if (numericUpDownHour.Text != "")
                {
                    countDefinedDateVal++;
                }

                // Either user has not enter any value or all value => so there is no issue with the multi set scenario.
                if (countDefinedDateVal > 0 && countDefinedDateVal != 4)
                {
                    throw new InvalidValueException(LocalizeManager.GetLocalized("missing_date_error"));
                }

                // No date parts at all is still an error when scheduling is switched on.
                if (countDefinedDateVal == 0 && rdBtnReserveASanitizationTimeOn.Checked)
                {
                    throw new InvalidValueException(LocalizeManager.GetLocalized("missing_date_error"));
                }


            }
            // Collects the properties currently marked as changed.
            SectionEntity section = base.GetSaveSection();

            if(!MultiSetStyle)
            {
                bool changedPropertiesExists = false;
                // Stops at the first date property found among the changed ones.
                foreach (PropertyEntity property in section.Properties)
                {
                    switch (property.PropertyID)
                    {
                        case 60046:
                        case 60047:
                        case 60048:
                        case 60049:
                            changedPropertiesExists = true;
                            break;
                        default:
                            break;
                    }

                    if (changedPropertiesExists)
                    {
                        break;
                    }
                }
                // Scheduling on forces the date to be sent even if no spinner changed.
                if (rdBtnReserveASanitizationTimeOn.Checked)
                {
                    changedPropertiesExists = true;
                }

                // Marks all four date parts as changed so the date is saved whole, then rebuilds
                // the section so it includes them.
                if (changedPropertiesExists) //Timestamp update
                {
                    NotifyAboutPropertyChanged(60046);

                    NotifyAboutPropertyChanged(60047);

                    NotifyAboutPropertyChanged(60048);

                    NotifyAboutPropertyChanged(60049);

                    section = base.GetSaveSection();
                }

            }
            return section;
        }

        /// <summary>
        /// Handles value changes of all four spinners and limits the day to the length of the
        /// chosen month. Example: February 2023 gives a maximum of 28, and lowering Maximum pulls a
        /// day of 31 down to 28. The year range 2017 to 2037 and the month range 1 to 12 keep
        /// DaysInMonth's arguments valid.
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int year = (int)numericUpDownYear.Value;
            int month = (int)numericUpDownMonth.Value;
            numericUpDownDay.Maximum = DateTime.DaysInMonth(year, month);
        }

        #endregion Save Section methods

        #region Internal notification methods

        /// <summary>
        /// Looks the property up by ID; a property that is not found is ignored by the overload
        /// below.
        /// </summary>
        private void NotifyAboutPropertyChanged(int propertyId)
        {
            PropertyEntity property = GetSectionEntity().GetProperty(propertyId);
            NotifyAboutPropertyChanged(property);
        }

        /// <summary>
        /// Flags the property as changed and rendered, then forwards it to the owner only when the
        /// owner is a SectionsDialog.
        /// </summary>
        private void NotifyAboutPropertyChanged(PropertyEntity property)
        {
            if (property != null)
            {
                property.IsChanged = true;
                property.IsPropertyRendered = true;

                SectionsDialog settingsDialog = Owner as SectionsDialog;

                if (settingsDialog != null)
                {
                    settingsDialog.NotifyAboutPropertyChanged(property);
                }
            }
        }

        #endregion Internal notification methods

        /// <summary>
        /// Uses the standard additional panel for multi-set editing.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }
    }
}
