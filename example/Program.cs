// The host example: stands in for the suite's menu program, which opens the tool.
using System;
using System.Configuration;
using System.Dynamic;
using System.Windows.Forms;
using Obsalin;

static class Program
{
    [STAThread]
    static void Main()
    {
        var account = new Account { Code = "demo", Id = "1" };
        var form = new FrmLocantoInternational(account, new Menu()) { UrlUtama = ConfigurationManager.AppSettings["UrlUtama"] };
        form.Shown += (s, e) => form.Start();
        form.FormClosed += (s, e) => form.Stop();
        Application.Run(form);
    }
}

/// <summary>Stand-in for the host's menu: accepts any call and prints it.</summary>
class Menu : DynamicObject
{
    public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
    {
        Console.WriteLine($"menu.{binder.Name}({string.Join(", ", args)})");
        result = null;
        return true;
    }
}
