/*
 * Supplies the single lexical state id, 1, and maps an id to a name by reflecting over the public
 * static fields of this class.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing.Implementation;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace CyneRex.SyntaxEditor.Macros
{
		internal class MacrosLexicalStateId : LexicalStateIdProviderBase
		{
				[Description("Default")]
				public const int Default = 1;
				public override int MinId => 1;

				public override int MaxId => 1;

				public override bool ContainsId(int id) => id >= MinId && id <= MaxId;

				private static FieldInfo[] GetFields()
				{
						return typeof(MacrosLexicalStateId).GetFields(BindingFlags.Public | BindingFlags.Static);
				}

				/// <summary>
				/// Returns the matching field's Description text, or its name when it has none, and
				/// null when no field holds the id; 1 gives "Default".
				/// </summary>
				public override string GetDescription(int id)
				{
						foreach (FieldInfo field in GetFields())
						{
								if (id.Equals(field.GetValue(null)))
								{
										Object[] descriptionAttribute = field.GetCustomAttributes(typeof(DescriptionAttribute), false);
										Object attribute = descriptionAttribute.FirstOrDefault();
										if (attribute != null)
										{
												return ((DescriptionAttribute)attribute).Description;
										}
										return field.Name;
								}
						}
						return null;
				}

				/// <summary>
				/// int.Equals(object) matches only a boxed int of equal value, so the result is the
				/// name of an int field, or null.
				/// </summary>
				public override string GetKey(int id)
				{
						foreach (FieldInfo field in GetFields())
						{
								if (id.Equals(field.GetValue(null)))
								{
										return field.Name;
								}
						}
						return null;
				}
		}
}
