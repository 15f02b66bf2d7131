// Stand-in for the browser engine that Debian's Mono lacks: with MONO_BROWSER_ENGINE=webkit, Mono's
// WebBrowser creates Mono.WebKit.WebBrowser from the assembly mono-webkit as its IWebBrowser. Not a
// browser: it reads a local page, shows its text (tags left out) in a read-only TextBox, and lets the
// elements with an id be read and written. One RealProxy answers every member by name, so no
// compile-time reference to Mono.WebBrowser is needed; other members return their type's default.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Services;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Mono.WebKit
{
    [Engine]
    public class WebBrowser : ContextBoundObject
    {
    }

    class EngineAttribute : ProxyAttribute
    {
        public override MarshalByRefObject CreateInstance(Type type)
        {
            return (MarshalByRefObject)new Engine(null, null).GetTransparentProxy();
        }
    }

    // The browser itself (its Navigation and Document too) when id is null, else the page's element of that id.
    class Engine : RealProxy, IRemotingTypeInfo
    {
        Engine browser;
        string id, html;
        TextBox box;
        Delegate loadFinished;

        public Engine(Engine browser, string id) : base(typeof(WebBrowser))
        {
            this.browser = browser ?? this;
            this.id = id;
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type type, object o)
        {
            return true;
        }

        public override IMessage Invoke(IMessage msg)
        {
            if (msg is IConstructionCallMessage construction)
                return EnterpriseServicesHelper.CreateConstructionReturnMessage(construction, (MarshalByRefObject)GetTransparentProxy());
            IMethodCallMessage call = (IMethodCallMessage)msg;
            object[] args = call.Args;
            Type type = ((MethodInfo)call.MethodBase).ReturnType;
            object result = type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            string element = "(id=\"" + id + "\"[^>]*>)(.*?)(?=</)";
            switch (call.MethodName)
            {
                case "Load":
                    box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
                    Control.FromHandle((IntPtr)args[0]).Controls.Add(box);
                    result = true;
                    break;
                case "get_Navigation":
                case "get_Document":
                    result = GetTransparentProxy();
                    break;
                case "add_LoadFinished":
                    loadFinished = (Delegate)args[0];
                    break;
                case "Go":
                    html = File.ReadAllText(new Uri((string)args[0]).LocalPath);
                    Show();
                    Type finished = loadFinished.GetType().GetMethod("Invoke").GetParameters()[1].ParameterType;
                    loadFinished.DynamicInvoke(GetTransparentProxy(), Activator.CreateInstance(finished, args[0]));
                    break;
                case "GetElementById":
                    if (html.Contains("id=\"" + args[0] + "\""))
                        result = new Engine(this, (string)args[0]).GetTransparentProxy();
                    break;
                case "get_InnerText":
                case "get_InnerHTML":
                    result = Regex.Match(browser.html, element, RegexOptions.Singleline).Groups[2].Value;
                    break;
                case "set_InnerText":
                case "set_InnerHTML":
                    browser.html = Regex.Replace(browser.html, element, m => m.Groups[1].Value + args[0], RegexOptions.Singleline);
                    browser.Show();
                    break;
            }
            return new ReturnMessage(result, null, 0, null, call);
        }

        void Show()
        {
            box.Text = Regex.Replace(html.Replace("<br>", "\r\n"), "<[^>]*>", "");
        }
    }
}
