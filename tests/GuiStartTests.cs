/*
 * Runs the whole GUI in-process to test it, and checks the GUI assembly's resources. RunningGui
 * starts the program's entry point on a dedicated STA thread and waits for the container. Every
 * test of GuiStartTests shares it through IClassFixture, and OnUi marshals each read of GUI state
 * onto that thread. StartAndAcceptLink creates the ControllerLink that Link refers to, so it must
 * run before any frame is sent. GuiResourceTests needs no running GUI: it walks each method's IL
 * to collect the resource keys the code reads, then looks each one up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using EZPrinterCE;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The GUI started through its own entry point (007 Program.Main, argument 127.0.0.31) on a
    /// thread of its own, with this fixture's ControllerLink on 127.0.0.31:65259 playing the printer
    /// controller. Started once: the GUI's network printer lock is held until the process ends.
    /// Needs a display: xvfb-run -a dotnet test.
    /// </summary>
    public sealed class RunningGui : IDisposable
    {
        /// <summary>
        /// The GUI is given this address on its command line, and the ControllerLink built in
        /// StartAndAcceptLink uses it too.
        /// </summary>
        public const string Address = "127.0.0.31";
        public const int TimeoutMs = 15000;
        readonly Thread m_ui;
        /// <summary>
        /// Set by the GUI thread if the entry point throws; WaitFor reports it instead of timing
        /// out.
        /// </summary>
        Exception m_uiException;
        public EZPGUI_MDIContainer Container;
        public ControllerLink Link;

        public RunningGui()
        {
            // The GUI reads and writes HKCU; the store is process-wide (as in StartBRASATECTests).
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry"));
            // Dispose expects this thread to end once the container is closed. An exception from
            // the entry point is kept for WaitFor to report rather than lost with the thread.
            m_ui = new Thread(() =>
            {
                try { typeof(EZPGUI_MDIContainer).Assembly.EntryPoint.Invoke(null, new object[] { new string[] { Address } }); }
                catch (Exception ex) { m_uiException = ex; }
            });
            // Windows Forms needs a single-threaded apartment on the thread that owns its windows.
            m_ui.SetApartmentState(ApartmentState.STA);
            m_ui.IsBackground = true;
            m_ui.Start();
            // Container is read only once its handle exists, since the Invoke in OnUi needs a
            // handle, and once the splash screen has closed.
            WaitFor(() => EZPGUI_MDIContainer.GetMdiParent() != null && EZPGUI_MDIContainer.GetMdiParent().IsHandleCreated
                          && EZPGUI_MDIContainer.g_SplashScreenForm == null, "the container is up and the splash closed");
            Container = EZPGUI_MDIContainer.GetMdiParent();
        }

        public T OnUi<T>(Func<T> f)
        {
            // Control.Invoke runs f on the GUI thread and blocks until it returns; its object
            // result is cast back to T.
            return (T)Container.Invoke(f);
        }

        public void WaitFor(Func<bool> condition, string what)
        {
            Stopwatch w = Stopwatch.StartNew();
            // Polls every 50 ms. A dead GUI thread or the TimeoutMs limit fails the test at once,
            // naming what was awaited.
            while (!condition())
            {
                Assert.True(m_uiException == null, "GUI thread ended: " + m_uiException);
                Assert.True(w.ElapsedMilliseconds < TimeoutMs, "timed out waiting until " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>The Start button's handler (also run when the countdown ends), then the controller's side of the link.</summary>
        public void StartAndAcceptLink()
        {
            // The main form keeps its EZPstatus in a private field, read on the GUI thread through
            // reflection.
            EZPstatus status = OnUi(() => (EZPstatus)typeof(EZPrinter_Form).GetField("m_EZPstatus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(EZPrinter_Form.Self));
            // The third argument hands ControllerLink a function that runs the private Start
            // button handler on the GUI thread and then sets the address the status uses.
            Link = new ControllerLink(status, Address, () => OnUi(() =>
            {
                typeof(EZPrinter_Form).GetMethod("StartTheExperience_button_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                                      .Invoke(EZPrinter_Form.Self, new object[] { null, null });
                // The LED panel took the address from this process's own command line (the test
                // host's); the printer address is set as its Connect does.
                status.Address = Address;
                // OnUi needs a result, so 0 is returned.
                return 0;
            }));
        }

        public void Dispose()
        {
            // BeginInvoke queues the close without waiting, and Join then gives the GUI thread
            // TimeoutMs to end.
            if (Container != null && !Container.IsDisposed)
                Container.BeginInvoke((Action)(() => Container.Close()));
            bool ended = m_ui.Join(TimeoutMs);
            // The link is disposed whether or not the thread ended. The timeout is thrown only
            // after that, and the static resets below then do not run.
            if (Link != null)
                Link.Dispose();
            if (!ended)
                throw new TimeoutException("closing the container did not end the GUI");
            // Screens built by later tests of this process have no running container, as before.
            typeof(EZPGUI_MDIContainer).GetField("s_mdiParent", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Self is cleared along with the container field so no later test sees this GUI's main
            // form.
            EZPrinter_Form.Self = null;
        }
    }

    /// <summary>
    /// IClassFixture makes xUnit build one RunningGui for all tests of this class and dispose it
    /// after the last, so the GUI starts once.
    /// </summary>
    public class GuiStartTests : IClassFixture<RunningGui>
    {
        readonly RunningGui m_gui;

        public GuiStartTests(RunningGui gui)
        {
            m_gui = gui;
        }

        [Fact]
        public void Start_ContainerShowsTheMainScreenAsItsMdiChild()
        {
            EZPGUI_MDIContainer container = m_gui.Container;
            Assert.True(m_gui.OnUi(() => container.IsMdiContainer && container.Visible));
            Assert.Contains(EZPrinter_Form.Self, m_gui.OnUi(() => container.MdiChildren));
            Assert.Same(container, m_gui.OnUi(() => EZPrinter_Form.Self.MdiParent));
        }

        [Fact]
        public void SystemStates_BringTheirStateScreenToTheFront()
        {
            // Link stays null until this call, so frames can only be sent after it.
            m_gui.StartAndAcceptLink();
            // Idle and JobWaiting come back after the running states, so each of those screens is
            // also checked on a second arrival. Standby shares IdleState_Form, and JobPaused
            // shares JobRunningState_Form.
            var states = new[]
            {
                new { State = EZPDatastore.SystemState_t.Init_st, Screen = typeof(InitState_Form) },
                new { State = EZPDatastore.SystemState_t.Diagnostic_st, Screen = typeof(DiagnosticState_Form) },
                new { State = EZPDatastore.SystemState_t.Idle_st, Screen = typeof(IdleState_Form) },
                new { State = EZPDatastore.SystemState_t.Standby_st, Screen = typeof(IdleState_Form) },
                new { State = EZPDatastore.SystemState_t.JobWaiting_st, Screen = typeof(JobWaitingState_Form) },
                new { State = EZPDatastore.SystemState_t.JobRunning_st, Screen = typeof(JobRunningState_Form) },
                new { State = EZPDatastore.SystemState_t.JobPaused_st, Screen = typeof(JobRunningState_Form) },
                new { State = EZPDatastore.SystemState_t.Idle_st, Screen = typeof(IdleState_Form) },
                new { State = EZPDatastore.SystemState_t.JobWaiting_st, Screen = typeof(JobWaitingState_Form) },
            };
            foreach (var s in states)
            {
                m_gui.Link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataServerStatus, Wire.Tlv(0, (byte)s.State)));
                // Screens change asynchronously, so each state is polled until its screen is in
                // front, with the state and screen named in the timeout message.
                m_gui.WaitFor(() => m_gui.OnUi(() => FrontScreen()) == s.Screen, s.State + " shows " + s.Screen.Name);
            }
        }

        /// <summary>The type of the front-most visible MDI child (the MDI client lists them front first).</summary>
        Type FrontScreen()
        {
            MdiClient client = m_gui.Container.Controls.OfType<MdiClient>().Single();
            Form front = client.Controls.OfType<Form>().FirstOrDefault(f => f.Visible);
            return front == null ? null : front.GetType();
        }
    }

    /// <summary>
    /// Every resource the GUI reads, found in its compiled code: each GetObject/GetString key of a
    /// form's ComponentResourceManager(typeof(Form)) and of Properties.Resources.
    /// </summary>
    public class GuiResourceTests
    {
        /// <summary>
        /// Maps every opcode value to its OpCode. Two-byte opcodes have 0xFE in the high byte of
        /// their value, which matches the key built in ResourceReads.
        /// </summary>
        static readonly Dictionary<short, OpCode> s_opCodes = typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(f => (OpCode)f.GetValue(null)).ToDictionary(o => o.Value);

        [Fact]
        public void EveryResourcesFileOpens_AndHoldsEachKeyTheCodeReads()
        {
            Assembly gui = typeof(EZPGUI_MDIContainer).Assembly;
            List<string> failures = new List<string>();
            foreach (string name in gui.GetManifestResourceNames().Where(n => n.StartsWith("EZPrinterCE.") && n.EndsWith(".resources")))
            {
                try
                {
                    // Cutting the 10 characters of '.resources' gives the base name, for example
                    // EZPrinterCE.Foo.resources becomes EZPrinterCE.Foo. The set is loaded for the
                    // invariant culture, created if needed, without parent fallback.
                    ResourceSet set = new ResourceManager(name.Substring(0, name.Length - 10), gui).GetResourceSet(CultureInfo.InvariantCulture, true, false);
                    foreach (DictionaryEntry entry in set)
                        if (entry.Value == null)
                            failures.Add(name + ": " + entry.Key + " is null");
                }
                catch (Exception ex)
                {
                    // Failures are collected rather than thrown, so one run lists every broken
                    // file and key.
                    failures.Add(name + ": " + ex.Message);
                }
            }

            List<KeyValuePair<string, string>> reads = ResourceReads(gui).Distinct().ToList();
            // More than 20 distinct base names must be found, so a scan that finds nothing cannot
            // pass.
            Assert.True(reads.Select(r => r.Key).Distinct().Count() > 20, "too few resource readers found: " + reads.Count);
            foreach (KeyValuePair<string, string> read in reads)
            {
                try
                {
                    if (new ResourceManager(read.Key, gui).GetObject(read.Value, CultureInfo.InvariantCulture) == null)
                        failures.Add(read.Key + ": " + read.Value + " missing");
                }
                catch (Exception ex)
                {
                    failures.Add(read.Key + ": " + read.Value + ": " + ex.Message);
                }
            }
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        /// <summary>(resource base name, key) for each constant key passed to a ResourceManager's GetObject or GetString.</summary>
        static IEnumerable<KeyValuePair<string, string>> ResourceReads(Assembly gui)
        {
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            foreach (Type type in gui.GetTypes())
            {
                foreach (MethodBase method in type.GetMethods(all).Cast<MethodBase>().Concat(type.GetConstructors(all)))
                {
                    MethodBody body = method.GetMethodBody();
                    if (body == null)
                        continue;
                    byte[] il = body.GetILAsByteArray();
                    // Inside Properties.Resources the reads use that class's own base name.
                    // Elsewhere a base name is known only after a ComponentResourceManager is
                    // built in the same method.
                    string baseName = type.FullName == "EZPrinterCE.Properties.Resources" ? type.FullName : null;
                    Type lastToken = null;
                    string lastString = null;
                    for (int i = 0; i < il.Length; )
                    {
                        // A 0xFE first byte starts a two-byte opcode, keyed as 0xFE00 plus the
                        // second byte; any other byte is a one-byte opcode.
                        OpCode op = il[i] == 0xFE ? s_opCodes[(short)(0xFE00 | il[i + 1])] : s_opCodes[il[i]];
                        i += op.Size;
                        // The four bytes after the opcode are read as a token, or 0 near the end
                        // of the body. The value is used only for ldstr, ldtoken and method-call
                        // opcodes, whose operands are 4-byte tokens.
                        int token = (i + 4 <= il.Length) ? BitConverter.ToInt32(il, i) : 0;
                        if (op == OpCodes.Ldstr)
                            lastString = type.Module.ResolveString(token);
                        else if (op == OpCodes.Ldtoken)
                            try { lastToken = type.Module.ResolveType(token, type.IsGenericType ? type.GetGenericArguments() : null, null); } catch (ArgumentException) { }
                        else if (op.OperandType == OperandType.InlineMethod)
                        {
                            MethodBase called = type.Module.ResolveMethod(token);
                            // The pending string is consumed by the first call that follows, so a
                            // literal passed to some other method cannot become a key later.
                            string key = lastString;
                            lastString = null;
                            // new ComponentResourceManager(typeof(X)) compiles to ldtoken X
                            // followed by newobj. The last type token therefore names the form
                            // whose resources later reads use.
                            if (op == OpCodes.Newobj && called.DeclaringType == typeof(ComponentResourceManager) && lastToken != null)
                                baseName = lastToken.FullName;
                            else if ((called.Name == "GetObject" || called.Name == "GetString") && typeof(ResourceManager).IsAssignableFrom(called.DeclaringType)
                                     && baseName != null && key != null)
                                yield return new KeyValuePair<string, string>(baseName, key);
                        }
                        // Skipping the operand leaves i on the next opcode. For ldstr, the 0x72
                        // byte moves i by 1 and its 4-byte token by 4 more.
                        i += OperandSize(op.OperandType, il, i);
                    }
                }
            }
        }

        static int OperandSize(OperandType t, byte[] il, int at)
        {
            switch (t)
            {
                case OperandType.InlineNone: return 0;
                case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineI: case OperandType.ShortInlineVar: return 1;
                case OperandType.InlineVar: return 2;
                case OperandType.InlineI8: case OperandType.InlineR: return 8;
                // A switch operand is a 4-byte count followed by one 4-byte target per case, so 3
                // targets take 16 bytes.
                case OperandType.InlineSwitch: return 4 + 4 * BitConverter.ToInt32(il, at);
                default: return 4;
            }
        }
    }
}
