// Namespaces that using lines of the program name but that hold nothing the program uses.
namespace SweetLibrary { }
namespace SweetTools { }
namespace SweetCollections { }
namespace SweetLines { }
namespace SweetFileManager { }
namespace SweetLibraryManager { }
namespace SweetClasses { }
namespace LearningAssesment { }
namespace Fennoro.Library { }
namespace Fennoro.Learn { }
namespace Fennoro.EncodeObject { }
namespace SweetOtherNetWork { }
namespace ClassCommon { }
