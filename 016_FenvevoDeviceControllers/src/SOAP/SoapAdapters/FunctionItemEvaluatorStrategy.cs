namespace Fenvevo.Device.Controllers.SOAP.SoapAdapters
{
    using Core.Services.Soap.DeviceSettingManagement.PanelSettings;
    using Core.Services.Soap.FeatureExtention.HyPasApplicationManagement;
    using DeviceController.Types;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Strategy which evaluates item id by name.
    /// </summary>
    public sealed class FunctionItemEvaluatorStrategy
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Evaluation of item id
        /// </summary>
        /// <param name="sourceItems">source items to find id by name </param>
        /// <param name="destinationItems">destination items to assign id to</param>
        public void EvaluateItemIdByName(IEnumerable<HomeMenuMainFunctionalityAreaItem> sourceItems, List<HomeMenuMainFunctionalityAreaItem> destinationItems)
        {
            // Groups by name so repeated names on the source are matched positionally against
            // equally named items on the destination.
            foreach (var group in sourceItems.GroupBy(x => x.Name).ToList())
            {
                List<HomeMenuMainFunctionalityAreaItem> foundItems = destinationItems.FindAll(x => string.CompareOrdinal(x.Name, group.Key) == 0);
                var countOfNames = group.Count();
                // Ids are copied only when the destination has at least as many items with that
                // name; extra destination items are ignored.
                if (countOfNames <= foundItems.Count)
                {
                    AssignItemId(group, foundItems);
                }
                else
                {
                    // When the destination has fewer, none of that group's items get new ids and
                    // the mismatch is only logged.
                    Log.ErrorFormat("FunctionItemEvaluatorStrategy.EvaluateItemIdByName(): Count of items with '{0}' name does not correspond on the target device. Expected {1}, Present {2}", group.Key, countOfNames, foundItems.Count);
                }
            }
        }

        private static void AssignItemId(IGrouping<string, HomeMenuMainFunctionalityAreaItem> group, List<HomeMenuMainFunctionalityAreaItem> foundItems)
        {
            // The i-th source item of a name takes the id and type of the i-th destination item
            // with that name, e.g. two "Scan" items take the first two "Scan" ids in destination
            // order.
            for (int i = 0, count = group.Count(); i < count; i++)
            {
                // ElementAt on a grouping walks from the start each time, so this loop is
                // quadratic in the group size.
                HomeMenuMainFunctionalityAreaItem item = group.ElementAt(i);
                item.Id = foundItems[i].Id;
                item.Type = foundItems[i].Type;
                Log.InfoFormat("FunctionItemEvaluatorStrategy.AssignItemId(): '{0}' of '{1}' type is assigned '{2}' identifier", item.Name, item.Type, item.Id);
            }
        }

        /// <summary>
        /// Checks if the item has a type of a program or a wizard
        /// </summary>
        /// <param name="item">item to check type</param>
        /// <returns>true if the item is of one of following types: HomeMenuMainFunctionalityAreaItemType.PROGRAM or HomeMenuMainFunctionalityAreaItemType.WIZARD</returns>
        public static bool IsProgramOrWizard(HomeMenuMainFunctionalityAreaItem item)
        {
            return item.Type == HomeMenuMainFunctionalityAreaItemType.PROGRAM ||
                   item.Type == HomeMenuMainFunctionalityAreaItemType.WIZARD;
        }

        /// <summary>
        /// Checks if the item has a type of an application
        /// </summary>
        /// <param name="item">item to check type</param>
        /// <returns>true if the item is of the type HomeMenuMainFunctionalityAreaItemType.APPLICATION</returns>
        public static bool IsApplication(HomeMenuMainFunctionalityAreaItem item)
        {
            return item.Type == HomeMenuMainFunctionalityAreaItemType.APPLICATION;
        }

        /// <summary>
        /// Converts HYPAS_APPLICATION_ENTRY into HomeMenuMainFunctionalityAreaItem
        /// </summary>
        /// <param name="application">source</param>
        /// <returns>result</returns>
        public static HomeMenuMainFunctionalityAreaItem Convert(HYPAS_APPLICATION_ENTRY application)
        {
            return new HomeMenuMainFunctionalityAreaItem()
            { 
                Id = application.application_number,
                Name = application.application_name,
                Type = HomeMenuMainFunctionalityAreaItemType.APPLICATION
            };
        }

        /// <summary>
        /// Converts WORKFLOW_COMMON_ENTRY into HomeMenuMainFunctionalityAreaItem
        /// </summary>
        /// <param name="workflow">source</param>
        /// <returns>result</returns>
        public static HomeMenuMainFunctionalityAreaItem Convert(WORKFLOW_COMMON_ENTRY workflow)
        {
            var item = new HomeMenuMainFunctionalityAreaItem();
            // Invariant culture keeps the numeric id free of culture-specific formatting so it
            // compares equal to ids from other sources.
            item.Id = workflow.id.ToString(CultureInfo.InvariantCulture);
            item.Name = workflow.workflow_name;
            // Any display type other than WORKFLOW_PROGRAM is treated as a wizard.
            if (workflow.display_type == DISPLAY_TYPE.WORKFLOW_PROGRAM)
            {
                item.Type = HomeMenuMainFunctionalityAreaItemType.PROGRAM;
            }
            else
            {
                item.Type = HomeMenuMainFunctionalityAreaItemType.WIZARD;
            }

            return item;
        }

        /// <summary>
        /// Converts PANEL_PROGRAM_IDENTIFICATION_ENTRY into HomeMenuMainFunctionalityAreaItem
        /// </summary>
        /// <param name="program">source</param>
        /// <returns>result</returns>
        public static HomeMenuMainFunctionalityAreaItem Convert(PANEL_PROGRAM_IDENTIFICATION_ENTRY program)
        {
            return new HomeMenuMainFunctionalityAreaItem() 
            { 
                Id = program.program_id.ToString(CultureInfo.InvariantCulture), 
                Name = program.name, 
                Type = HomeMenuMainFunctionalityAreaItemType.PROGRAM 
            };
        }
    }
}
