/*
 * XML-serializable model of an <ad> element, holding the click URL, creative URL, campaign id and
 * advertiser id as strings.
 */
using System;
using System.Xml.Serialization;

namespace BelneTo.DEM.Core
{
    [Serializable]
    [XmlRoot("ad")]
    public class ServerAd
    {
        [XmlElement("clickUrl")]
        public string ClickUrl { get; set; }

        [XmlElement("creativeUrl")]
        public string CreativeUrl { get; set; }

        [XmlElement("campaignid")]
        public string Campaignid { get; set; }

        [XmlElement("advertiserid")]
        public string Advertiserid { get; set; }
    }
}
