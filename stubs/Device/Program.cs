// The phone as a console program: app-data folder from the first argument or COPADOBRASIL_APPDATA,
// then the screen after boot and after each command read from standard input, until quit or EOF.
using System;
using System.Text;
using Stubs.Device;

string pasta = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("COPADOBRASIL_APPDATA");
if (!string.IsNullOrEmpty(pasta)) PCLStorage.FileSystem.LocalStoragePath = pasta;
Console.OutputEncoding = Encoding.UTF8;

var dispositivo = new Dispositivo();
dispositivo.Iniciar();
Console.WriteLine(dispositivo.Tela());
string linha;
while ((linha = Console.ReadLine()) != null)
{
    linha = linha.Trim();
    if (linha.Length == 0) continue;
    if (linha == "quit") break;
    Console.WriteLine(dispositivo.Executar(linha));
}
