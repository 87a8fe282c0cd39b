// Namespaces that the controls import but from which they use no type.
namespace AppHelper.Resourse { }
namespace AppHelper.UITypeEditorHeler.DesignHelper { }
namespace Utility { }
namespace AppInterFace { }
