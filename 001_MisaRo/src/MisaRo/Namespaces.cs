// Namespaces that files of this assembly import but that hold no type (old names kept in their
// using directives). An empty namespace emits nothing into the assembly, so they are declared here.

namespace MetaToolLib { }

namespace CB { }

namespace CB_ProductInfo { }

namespace GALRANIA.Proj { }

namespace GALRANIA.TextHelpers { }

namespace GALRANIA.I18N { }

namespace GALRANIA.Common.ProgressIndicator { }

namespace MisaRo.InputOutput.Writer.Exceptions { }

namespace MisaRo.Export { }

namespace MisaRo.Common.Forms { }

namespace MisaRo.Rules.Validate.Field.Form { }

namespace MisaRo.Rules.Validate.Field.Database.Properties { }

// VRuleDatabase.cs has "using MainForm;" inside this namespace; a global MainForm namespace would
// hide the host's MainForm type from Utilities.cs.
namespace MisaRo.Rules.Validate.Field.Database.MainForm { }

namespace EclipseStorage { }

namespace Kofax.Cpl { }
