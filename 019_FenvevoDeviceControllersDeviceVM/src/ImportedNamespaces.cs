// Namespaces that files of this part import but take nothing from; declared empty so that the
// using directives resolve.
namespace Fenvevo.Logger { }
namespace Fenvevo.Core.PrintingSystem.Consumables { }
namespace Fenvevo.Core.PrintingSystem.Printables { }
