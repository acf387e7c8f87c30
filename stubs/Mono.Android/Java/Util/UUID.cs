// Stand-in for Java's java.util.UUID: a random (version 4) UUID.
using System;

namespace Java.Util
{
    public sealed partial class UUID : Java.Lang.Object
    {
        readonly Guid _value;

        UUID(Guid value)
        {
            _value = value;
        }

        public static UUID RandomUUID() => new UUID(Guid.NewGuid());

        public override string ToString() => _value.ToString();
    }
}
