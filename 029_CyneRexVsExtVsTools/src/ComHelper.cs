/*
 * Reads a COM object's type name through its IDispatch type info, returning an empty string for
 * null, non-COM or non-IDispatch objects and whenever a type-info call throws.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CyneRex.VsExt.VsTools
{
	/// <summary>
	/// Инструменты для работы с COM объектами.
	/// </summary>
	public class ComHelper
	{
		/// <summary>
		/// Возвращает имя типа COM объекта.
		/// </summary>
		/// <param name="comObj">COM-объект.</param>
		/// <returns>Имя типа объекта.</returns>
		public static string GetTypeName(object comObj)
		{
			if (comObj == null) return string.Empty;
			if (!Marshal.IsComObject(comObj)) return string.Empty;

			IDispatch disp = comObj as IDispatch;
			if (disp == null) return string.Empty;

			ITypeInfo typeinfo = null;
			try
			{
				try
				{
					disp.GetTypeInfo(0, 0, out typeinfo);
				}
				catch
				{
					return string.Empty;
				}

				string typeName = "";

				int helpContext = -1;

				try
				{
					string helpFile;
					string strDocString;
					// Member ID -1 asks for the type's own documentation, not a member's, so
					// typeName receives the type name.
					typeinfo.GetDocumentation(-1, out typeName, out strDocString, out helpContext, out helpFile);
				}
				catch
				{
					return string.Empty;
				}

				return typeName;
			}
			catch
			{
				return string.Empty;
			}
			finally
			{
				// Runs on every return path, releasing the type info if it was obtained.
				if (typeinfo != null) Marshal.ReleaseComObject(typeinfo);
			}
		}
	}
}
