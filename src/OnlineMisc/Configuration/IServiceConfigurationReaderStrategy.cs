/*
 * Reads a service configuration and its errors from an attribute factory, and supplies a default
 * as a fallback.
 */
using System.Collections.Generic;

namespace OnlineMisc.Configuration
{
	public interface IServiceConfigurationReaderStrategy<T, in TAttrFac> where T : XmlServiceConfiguration
	{
		T CreateDefault();

		(T, IEnumerable<IConfigurationError>) Read(TAttrFac attributeFactory);
	}
}
