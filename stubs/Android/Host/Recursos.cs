// Not an Android type: the host's view of the app's resources (what aapt and the package would give
// a real device). Ids come from the app's Resource class; layouts, menus and strings from the XML
// files copied next to the app assembly; the package name from Properties/AndroidManifest.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content.Res;

namespace Stubs.Host
{
    internal sealed class Recursos
    {
        readonly string pasta;
        readonly Dictionary<string, int> ids, layouts, menus, drawables;
        readonly Dictionary<int, string> nomesIds = new Dictionary<int, string>();
        readonly Dictionary<string, XElement> xmls = new Dictionary<string, XElement>();
        Dictionary<string, string> textos;
        int proximoSintetico = 0x7E000001;

        public Recursos(Assembly app)
        {
            pasta = Path.GetDirectoryName(app.Location);
            Type resource = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null)
                ?? app.GetTypes().FirstOrDefault(t => t.Name == "Resource");
            ids = Campos(resource, "Id");
            layouts = Campos(resource, "Layout");
            menus = Campos(resource, "Menu");
            drawables = Campos(resource, "Drawable");
            foreach (var kv in ids) nomesIds[kv.Value] = kv.Key;
            string manifesto = Path.Combine(pasta, "Properties", "AndroidManifest.xml");
            Pacote = File.Exists(manifesto) ? (string)XDocument.Load(manifesto).Root.Attribute("package") : null;
            Pacote ??= app.GetName().Name.ToLowerInvariant();
        }

        public string Pacote { get; }

        static Dictionary<string, int> Campos(Type resource, string classe)
        {
            var campos = new Dictionary<string, int>();
            var tipo = resource?.GetNestedType(classe);
            if (tipo == null) return campos;
            foreach (var f in tipo.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                campos[f.Name] = (int)f.GetValue(null);
            return campos;
        }

        static string Nome(Dictionary<string, int> campos, int valor) => campos.FirstOrDefault(kv => kv.Value == valor).Key;

        public static string Atributo(XElement e, string nomeLocal) =>
            e.Attributes().FirstOrDefault(a => a.Name.LocalName == nomeLocal)?.Value;

        // "@+id/x", "@id/x", "@drawable/x", "@layout/x" -> "x".
        public static string NomeDaReferencia(string referencia) =>
            referencia == null ? null : referencia.Substring(referencia.IndexOf('/') + 1);

        public int IdPorReferencia(string referencia)
        {
            string nome = NomeDaReferencia(referencia);
            if (nome == null) return -1;
            if (!ids.TryGetValue(nome, out int id))
            {
                // aapt would give an id to any @+id; the app's code cannot name it, but the device can.
                id = ids[nome] = proximoSintetico++;
                nomesIds[id] = nome;
            }
            return id;
        }

        public string NomeId(int id) => nomesIds.TryGetValue(id, out var n) ? n : null;

        public string NomeDrawable(int id) => Nome(drawables, id);

        public int IdLayout(string nome) => layouts.TryGetValue(nome, out int id) ? id : 0;

        public XElement Layout(int id) => Xml("layout", Nome(layouts, id), id);

        public XElement Menu(int id) => Xml("menu", Nome(menus, id), id);

        XElement Xml(string tipo, string nome, int id)
        {
            string caminho = nome == null ? null : Path.Combine(pasta, "Resources", tipo, nome + ".xml");
            if (caminho != null && !File.Exists(caminho) && Directory.Exists(Path.GetDirectoryName(caminho)))
                caminho = Directory.GetFiles(Path.GetDirectoryName(caminho), "*.xml")
                    .FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), nome, StringComparison.OrdinalIgnoreCase)) ?? caminho;
            if (caminho == null || !File.Exists(caminho))
                throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " (" + tipo + "/" + nome + ")");
            if (!xmls.TryGetValue(caminho, out var xml))
                xml = xmls[caminho] = XDocument.Load(caminho).Root;
            return xml;
        }

        // android:text may point at Resources/values/*.xml (<string name="x">).
        public string Texto(string valor)
        {
            if (valor == null || !valor.StartsWith("@string/")) return valor?.Replace("\\n", "\n").Replace("\\'", "'");
            if (textos == null)
            {
                textos = new Dictionary<string, string>();
                string valores = Path.Combine(pasta, "Resources", "values");
                if (Directory.Exists(valores))
                    foreach (var arquivo in Directory.GetFiles(valores, "*.xml"))
                        foreach (var s in XDocument.Load(arquivo).Root.Elements("string"))
                            textos[(string)s.Attribute("name")] = s.Value;
            }
            return textos.TryGetValue(NomeDaReferencia(valor), out var texto) ? Texto(texto) : valor;
        }
    }
}
