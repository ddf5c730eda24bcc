// Not an Android type: the device's main-thread looper. Installed as the SynchronizationContext
// while the device runs, it queues posted continuations and runs them in order; RodarAteOcioso
// (RunUntilIdle) returns once the queue is empty, no HTTP request is pending (counted through the
// System.Net.Http DiagnosticListener), no async void method or tracked task is outstanding, and
// nothing new was posted during a short quiet period.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Stubs.Host
{
    public sealed class FilaPrincipal : SynchronizationContext
    {
        static readonly TimeSpan Quieto = TimeSpan.FromMilliseconds(100);
        static int requisicoesHttp;
        static readonly object sinal = new object();

        readonly Queue<KeyValuePair<SendOrPostCallback, object>> fila = new Queue<KeyValuePair<SendOrPostCallback, object>>();
        int operacoes, tarefas;
        Thread thread;

        static FilaPrincipal()
        {
            DiagnosticListener.AllListeners.Subscribe(new ObservadorHttp());
            // A request's Request event and its answer come on pool threads; while the main thread
            // waits on a pool thread (as under a test runner) a starved pool would let them arrive
            // after the quiet period, and the app would look idle with a request still pending.
            ThreadPool.GetMinThreads(out int operarios, out int portas);
            ThreadPool.SetMinThreads(Math.Max(operarios, 16), Math.Max(portas, 16));
        }

        public override SynchronizationContext CreateCopy() => this;

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (sinal)
            {
                fila.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
                Monitor.PulseAll(sinal);
            }
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == thread) { d(state); return; }
            using var feito = new ManualResetEventSlim();
            Post(s => { try { d(s); } finally { feito.Set(); } }, state);
            feito.Wait();
        }

        public override void OperationStarted() { Interlocked.Increment(ref operacoes); }

        public override void OperationCompleted() { Interlocked.Decrement(ref operacoes); Pulsar(); }

        // A task started on behalf of the app (a view model's Initialize) counts as pending work.
        internal void Acompanhar(Task tarefa)
        {
            if (tarefa == null || tarefa.IsCompleted) return;
            Interlocked.Increment(ref tarefas);
            tarefa.ContinueWith(t =>
            {
                if (t.IsFaulted) Hospedeiro.RegistrarErro("task", t.Exception.GetBaseException());
                Interlocked.Decrement(ref tarefas);
                Pulsar();
            }, TaskContinuationOptions.ExecuteSynchronously);
        }

        static void Pulsar()
        {
            lock (sinal) Monitor.PulseAll(sinal);
        }

        bool Ocupada => Volatile.Read(ref operacoes) > 0 || Volatile.Read(ref tarefas) > 0 || Volatile.Read(ref requisicoesHttp) > 0;

        // Pumps the queue on the calling thread, which is the device's main thread meanwhile.
        // Returns false if the app was still busy when the limit ran out.
        public bool RodarAteOcioso(TimeSpan? limite = null, TimeSpan? minimo = null)
        {
            var anterior = Current;
            var threadAnterior = thread;
            thread = Thread.CurrentThread;
            SetSynchronizationContext(this);
            var relogio = Stopwatch.StartNew();
            var fim = limite ?? TimeSpan.FromSeconds(30);
            TimeSpan? quietoDesde = null;
            try
            {
                while (true)
                {
                    KeyValuePair<SendOrPostCallback, object>? item = null;
                    lock (sinal)
                        if (fila.Count > 0) item = fila.Dequeue();
                    if (item != null)
                    {
                        try { item.Value.Key(item.Value.Value); }
                        catch (Exception ex) { Hospedeiro.RegistrarErro("main thread", ex); }
                        quietoDesde = null;
                        continue;
                    }
                    var agora = relogio.Elapsed;
                    if (Ocupada || (minimo.HasValue && agora < minimo.Value)) quietoDesde = null;
                    else if (quietoDesde == null) quietoDesde = agora;
                    else if (agora - quietoDesde.Value >= Quieto) return true;
                    if (agora > fim) return false;
                    lock (sinal)
                        if (fila.Count == 0) Monitor.Wait(sinal, 10);
                }
            }
            finally
            {
                SetSynchronizationContext(anterior);
                thread = threadAnterior;
            }
        }

        sealed class ObservadorHttp : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public void OnNext(DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener")
                    listener.Subscribe(this, (nome, a, b) => nome == "System.Net.Http.Request" || nome == "System.Net.Http.Response");
            }

            public void OnNext(KeyValuePair<string, object> evento)
            {
                if (evento.Key == "System.Net.Http.Request") Interlocked.Increment(ref requisicoesHttp);
                else if (evento.Key == "System.Net.Http.Response")
                {
                    // A request already running when the device subscribed has no Request event.
                    if (Interlocked.Decrement(ref requisicoesHttp) < 0) Interlocked.Exchange(ref requisicoesHttp, 0);
                    Pulsar();
                }
            }

            public void OnError(Exception error) { }

            public void OnCompleted() { }
        }
    }
}
