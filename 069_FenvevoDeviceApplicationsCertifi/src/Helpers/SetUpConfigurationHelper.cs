using Fenvevo.Device.Controllers.CertificateSetupController;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Fenvevo.Device.Applications.CertificateSetup.Helpers
{
    /// <summary>
    /// Reads a CSV file that maps device serial numbers to certificate data. Only rows whose serial
    /// number matches one of the given devices are kept.
    /// </summary>
    internal class SetUpConfigurationHelper
    {
        private const string Quat = "\"";
        private const string separator = ",";
        private const string QuatPattern = "\",\"";
        private string fileName = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="filePath">File Path</param>
        internal SetUpConfigurationHelper(string filePath)
        {
            this.fileName = filePath;
        }

        /// <summary>
        /// Read CSV file and Add to List SetUp Items
        /// </summary>
        /// <param name="setUpItems">List Cert SetUp Items</param>
        /// <param name="destDevices">List Destination InnerDevice</param>
        /// <param name="fileHasHeader">load header from file option</param>
        /// <returns></returns>
        internal bool ReadConfiguration(out List<SetUpItem> setUpItems, List<InnerDevice> destDevices, bool fileHasHeader = false)
        {
            setUpItems = new List<SetUpItem>();

            //block incomplete lines
            bool hasIncompleteLine = false;
            List<string> lines_of_file = new List<string>();
            List<string> cur_line = new List<string>();

            if (File.Exists(fileName))
            {
                //Get CSV File data
                try
                {
                    lines_of_file.AddRange(File.ReadAllLines(fileName, Encoding.UTF8));
                    log.Error($"Configuration file ({fileName}). ");
                    foreach (var line in lines_of_file)
                    {
                        log.Debug($"{line}");
                    }
                }
                catch (Exception ex)
                {
                    // This assignment has no effect, because the throw below leaves the method
                    // before the flag is returned.
                    hasIncompleteLine = true;
                    throw new FileLoadException(ex.Message, fileName);
                }

                //item in list for one csv line.
                for (int i = fileHasHeader ? 1 : 0; i <= lines_of_file.Count - 1; i++)
                {
                    cur_line.Clear();
                    cur_line.AddRange(this.SplitCSV(lines_of_file[i]));

                    //Add device csv to list only has 3 items in one row
                    if (cur_line.Count == 3)
                    {
                        SetUpItem item = new SetUpItem(cur_line[0], cur_line[1], cur_line[2]);

                        //block ,if SN is not exists in SetUp list Items and Src_Devices list is existed in csv SN.
                        if (!setUpItems.Where(itm => itm.DeviceSerialNumber == cur_line[0]).Any()
                                && destDevices.Where(dev => dev.SerialNumber == item.DeviceSerialNumber).Any())
                        {
                            //find inner device item
                            var device = destDevices.Where(dev => dev.SerialNumber == cur_line[0]).First();
                            item.InnerDevice = device;

                            setUpItems.Add(item);

                        }

                    }
                    else
                    {
                        hasIncompleteLine = true;
                    }
                }
            }
            else
            {
                log.Error($"Configuration file not found ({fileName}). ");
                throw new FileNotFoundException("File not found exception", fileName);
            }

            // Returns true if at least one row had the wrong field count. A missing file or a read
            // failure throws instead of returning.
            return hasIncompleteLine;
        }

        /// <summary>
        ///  Split csv
        /// </summary>
        /// <param name="str">reading one line from file</param>
        /// <returns></returns>
        private IEnumerable<string> SplitCSV(string str)
        {
            // A fully quoted line is split only on the "," separator, so embedded commas survive
            // inside quotes. For example, "A","B,C","D" gives A | B,C | D. Quotes are stripped
            // only from the outer ends of the first and last fields.
            if (str.StartsWith(Quat) && str.EndsWith(Quat))
            {
                string[] items = Regex.Split(str, QuatPattern);
                //去掉"
                items[0] = items[0].Replace("\"", string.Empty);
                items[items.Length - 1] = items[items.Length - 1].Replace("\"", string.Empty);
                return items;
            }
            else
            {
                return SplitUnquatedCSV(str);
            }
        }

        /// <summary>
        /// Split CSV
        /// </summary>
        /// <param name="r">reading one line from file</param>
        /// <returns></returns>
        private IEnumerable<string> SplitUnquatedCSV(string r)
        {
            //r是我们要处理的字符串
            List<string> vals = new List<string>();

            bool inesc = false;    //是否处于双引号转义中
            string field = "";      //存储最后我们的切割字符串
            // Fields are rebuilt from comma pieces. A piece that opens a quote starts an escaped
            // field, and pieces are joined back with commas until one ends in a quote.
            foreach (string x in r.Split(new char[] { ',' }))
            {
                if (inesc)
                {
                    if (x.EndsWith("\""))
                    {    //如果字符串的最后一位是双引号
                        field += "," + x.Substring(0, x.Length - 1);    //进行截取  
                        vals.Add(field);    //提取出来的内容添加到集合里面。
                        field = "";    //清空存储的字符串
                        inesc = false;    //转移状态设置为false

                    }
                    else
                    {
                        field += "," + x;    //如果字段最后面没有双引号，那么进行字符串的拼接
                    }
                }
                else if (x.StartsWith("\"") && x.EndsWith("\""))
                {    //如果字段的头和为都是双引号的
                    // A quoted piece that ends in a doubled quote but not a tripled one is taken
                    // as still open. The bare "" is excluded from this rule and becomes an empty
                    // field.
                    if (x.EndsWith("\"\"") && !x.EndsWith("\"\"\"") && x != "\"\"")
                    {
                        inesc = true;
                        field = x;
                    }
                    else
                    {
                        vals.Add(x.Substring(1, x.Length - 2));    //否则直接截取
                    }

                }
                else if (x.StartsWith("\"") && !x.EndsWith("\""))
                {        //判断字符串是否以”开头，当前不是以“结束

                    inesc = true;            //将转移状态设置为true
                    field += x.Substring(1);    //进行截取 从开头开始截取

                }
                else
                {
                    vals.Add(x);
                }
            }
            // An escaped field that never closes is not added, so such a line yields fewer fields.
            return vals;    //返回数据集合
        }

        //get the Log
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
    }
}
