namespace Global.CyneRex.Macros
{
}

namespace Global.CyneRex.Macros.JsonConvertor
{
}

namespace Global.CyneRex.Macros.XmlParsing
{
}
