/*
 * Maps a Services XML root, whose repeated Service elements carry Type and EndpointBaseAddress
 * attributes, for System.Xml.Serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ServiceContractEndpointManager.Loader
{
    [Serializable]
    [XmlRoot("Services")]
    public class ServiceEndpointLoaderInfo
    {
        /// <summary>
        /// XmlElement on a list makes each Service element a direct child of the root, with no
        /// wrapping element.
        /// </summary>
        [XmlElement("Service")]
        public List<ServiceEndpointItem> Services { get; set; }
    }

    public class ServiceEndpointItem
    {
        /// <summary>
        /// The attribute text must match an enum member name exactly.
        /// </summary>
        [XmlAttribute("Type")]
        public ServiceEndpointServiceType EndpointServiceType { get; set; }

        [XmlAttribute("EndpointBaseAddress")]
        public string BaseAddress { get; set; }
    }

    public enum ServiceEndpointServiceType
    {
        Unknwon = 0,
        Business = 1,
        Administrator = 2,
        SecurityToken = 3,
        Enrolment = 4
    }
}
