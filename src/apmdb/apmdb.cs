using System;
using System.IO;
using System.Reflection;

namespace apmdb
{
    /// <summary>
    /// Access 파일 압축. Jet 엔진의 COM 클래스 JRO.JetEngine(Windows 전용)을 씁니다. 없으면 예외를 던집니다.
    /// </summary>
    public class apmdb
    {
        public void compress_mdb(string path)
        {
            string temp = path + ".tmp";
            object engine = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine", true));
            engine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, engine, new object[] {
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path,
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + temp });
            File.Delete(path);
            File.Move(temp, path);
        }
    }
}
