/*
 * Maps a type name string to a Type.
 */
using System;
namespace DevExpress.XtraReports.Service.Native {
    public interface ITypeResolver {
        Type Resolve(string typeName);
    }
}
