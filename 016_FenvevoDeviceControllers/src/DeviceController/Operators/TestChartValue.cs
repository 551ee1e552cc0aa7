using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// The test chart to print (property 5414, PrintTestChartOp): from which feeder, on which page size.
    /// Its text is the line the operator writes to the device's print port.
    /// </summary>
    public class TestChartValue
    {
        /// <summary>The feeders, in the order of the offset dialog's feeder list.</summary>
        public enum Feeder { Cassette, MPTray, Duplex }

        /// <summary>The page sizes, in the order of the offset dialog's paper size list.</summary>
        public enum PageSize { Letter, A4 }

        private readonly Feeder feeder;
        private readonly PageSize pageSize;

        public TestChartValue(Feeder feeder, PageSize pageSize)
        {
            this.feeder = feeder;
            this.pageSize = pageSize;
        }

        public override string ToString()
        {
            return String.Format("TESTCHART FEEDER={0} SIZE={1}\n", feeder, pageSize);
        }
    }
}
