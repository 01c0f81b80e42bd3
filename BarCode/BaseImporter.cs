/*
 * Makes a concrete importer from a title and a server action. Its column rules come from
 * BLLBarCode for that action, fetched on first use and then kept.
 */
using System.Collections.Generic;
using Xparts.QPYun.Contract.Data;
using XFrame.Data;
using XFrame.Json;
using XFrame.Util;
using BarCode.Util;

namespace BarCode
{
    public class BaseImporter : AbsImporter
    {
        /// <summary>
        /// Private, so every instance sets Title and ServerAction through the public constructor.
        /// </summary>
        private BaseImporter()
        { }

        public BaseImporter(string title, string importAction)
        {
            Title = title;
            ServerAction = importAction;
        }
        protected override int ServerPageSize { get { return 10; } }
        private List<ColumnRule> columns = new List<ColumnRule>();
        protected override List<ColumnRule> ImporterColumns
        {
            get
            {
                // An empty list means the rules are not loaded yet, so an empty reply is fetched
                // again on each access.
                if (columns.Count == 0)
                {
                    var json = new BLLBarCode().GetImportFileds(ServerAction);
                    columns = JsonUtil.JsonToObject<List<ColumnRule>>(json); 
                }
                return columns;
            }
        }
    }
}
