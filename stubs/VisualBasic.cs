// Stand-in for Microsoft.VisualBasic's StrConv: Mono's has no Chinese tables, so Debian's opencc converts.
using System.Diagnostics;
using System.Text;
namespace Microsoft.VisualBasic
{
	public enum VbStrConv
	{
		SimplifiedChinese=256,
		TraditionalChinese=512
	}

	public class Strings
	{
		public static string StrConv(string str,VbStrConv conversion)
		{
			// Each call starts an opencc process, whereas StrConv converts in-process.
			Process p=Process.Start(new ProcessStartInfo("opencc",conversion==VbStrConv.TraditionalChinese?"-c s2t.json":"-c t2s.json")
			{
				UseShellExecute=false,
				RedirectStandardInput=true,
				RedirectStandardOutput=true,
				StandardInputEncoding=Encoding.UTF8,
				StandardOutputEncoding=Encoding.UTF8
			});
			p.StandardInput.Write(str);
			p.StandardInput.Close();
			return p.StandardOutput.ReadToEnd();
		}
	}
}
