using System.Collections.Generic;
using System.Xml;

namespace MenuBar
{
    public static class StepItemManagement
    {
        /// <summary>
        /// Reads a menu column from its step list, XML text such as
        /// &lt;StepItems&gt;&lt;StepItem Name="Setting" NormalImage="Setting" HighlightImage="SettingSelected" Selected="true"&gt;
        /// &lt;Entry DLLPath="UserSetting.dll" ClassName="UserSetting.SettingMainView" EntryFuncName="initControl" /&gt;&lt;/StepItem&gt;&lt;/StepItems&gt;.
        /// Enabled and Visible are true and Selected and IsSpecialMenuBtn false unless given; Index
        /// counts the steps from 1. Empty text gives an empty list.
        /// </summary>
        public static List<StepItem> getStepItemList(string stepItemXml)
        {
            List<StepItem> stepItemList = new List<StepItem>();
            if (string.IsNullOrEmpty(stepItemXml))
            {
                return stepItemList;
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(stepItemXml);
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("StepItem"))
            {
                StepItem stepItem = new StepItem();
                stepItem.Index = stepItemList.Count + 1;
                stepItem.Name = element.GetAttribute("Name");
                stepItem.Enabled = element.GetAttribute("Enabled") != "false";
                stepItem.Visible = element.GetAttribute("Visible") != "false";
                stepItem.Selected = element.GetAttribute("Selected") == "true";
                stepItem.IsSpecialMenuBtn = element.GetAttribute("IsSpecialMenuBtn") == "true";
                stepItem.NormalImage = element.GetAttribute("NormalImage");
                stepItem.HighlightImage = element.GetAttribute("HighlightImage");
                XmlElement entry = element["Entry"];
                stepItem.Entry.DLLPath = entry.GetAttribute("DLLPath");
                stepItem.Entry.ClassName = entry.GetAttribute("ClassName");
                stepItem.Entry.EntryFuncName = entry.GetAttribute("EntryFuncName");
                stepItemList.Add(stepItem);
            }
            return stepItemList;
        }
    }
}
