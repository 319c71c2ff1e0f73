// Stand-in for the vendor's SOAP web services (the Visual Studio web references EasyWS.*: version report,
// error-log upload, system/hash registration; and the user's comments, which CommentListForm sends), whose servers can't be had. Every call answers false (not
// accepted: the licence and hash registration is refused) at once and never touches the network. The code
// names no address for them; nothing here holds one.
using System;

namespace EasyWS.ir.valdalor.product_system
{
    public class SystemWebService
    {
        public bool AddSystem(string product, string customerCode, string computerId, string hashText) => false;
    }
}

namespace EasyWS.ir.valdalors_system
{
    public class SystemWebService
    {
        public bool AddSystem(string product, string customerCode, string computerId, string hashText) => false;
    }
}

namespace EasyWS.ir.valdalor.product_version
{
    public class VersionWebService
    {
        public bool AddVersion(string product, string customerCode, int version, string versionName) => false;
    }
}

namespace EasyWS.ir.valdalors_version
{
    public class VersionWebService
    {
        public bool AddVersion(string product, string customerCode, int version, string versionName) => false;
    }
}

namespace EasyWS.ir.valdalor.product_log
{
    public class LogWebService
    {
        public bool AddLog(string product, string customerCode, int version, string versionName, string filePath, DateTime date) => false;
    }
}

namespace EasyWS.ir.valdalors_log
{
    public class LogWebService
    {
        public bool AddLog(string product, string customerCode, int version, string versionName, string filePath, DateTime date) => false;
    }
}

namespace EasyWS.ir.valdalor.product_comment
{
    public class CommentWebService
    {
        public bool AddComment(string customerCode, string text) => false;
    }
}
