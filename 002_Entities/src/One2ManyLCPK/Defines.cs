using ZenbeVel.Common;

namespace One2ManyLCPK
{
}
