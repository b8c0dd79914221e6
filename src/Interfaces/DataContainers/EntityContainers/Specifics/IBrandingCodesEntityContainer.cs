/*
 * Declares looking up a branding code by its integer code and clearing the container's data.
 */
using Interfaces.Entities.General;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
	public interface IBrandingCodesEntityContainer
	{
		IBrandingCode GetBrandingCodeByCode(int code);
		void ClearData();
	}
}
