/*
 * Holds a static, publicly writable set of ProtoID values, created empty.
 */
using System.Collections.Generic;

public class ProtoEncryptList
{
    public static HashSet<ProtoID> protoEncryptList;
    static ProtoEncryptList()
    {
        protoEncryptList = new HashSet<ProtoID>();
    }
}
