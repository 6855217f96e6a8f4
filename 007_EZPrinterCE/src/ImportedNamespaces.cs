// Namespaces that files of this program import with "using" but take nothing from. Each stands
// here empty, so that those files compile as they are.
namespace CESysProj3 { }
namespace Valririo.HardwareCommon.MDC { }
namespace Valririo.HardwareCommon.Messaging2 { }
namespace ZalbefenService { }
namespace TftpClient { }
namespace win { }
