// Stand-in for ScpDriver.exe, the ScpVBus virtual bus driver installer: installs nothing.
// "ScpDriver.exe si" writes ScpDriver.log beside itself saying "Install Succeeded" and exits 0;
// with any other arguments the log says "Install Failed" and the exit code is 1.
using System;
using System.IO;
using System.Reflection;

static class ScpDriver
{
    static int Main(string[] args)
    {
        string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        bool ok = args.Length == 1 && args[0] == "si";
        string result = ok ? "Install Succeeded" : "Install Failed";
        File.WriteAllText(Path.Combine(dir, "ScpDriver.log"),
            "ScpDriver " + string.Join(" ", args) + Environment.NewLine + result + Environment.NewLine);
        Console.WriteLine("ScpDriver: " + result);
        return ok ? 0 : 1;
    }
}
