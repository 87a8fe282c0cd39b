// Namespaces that the files name in a using directive but that hold no type any file uses.

namespace AppClient.Script
{
}

namespace ParamTool
{
}

namespace DevOption
{
}

namespace DevOperate.MessBox
{
}

namespace DevOperate.Standard
{
}
