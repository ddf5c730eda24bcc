// Stand-in for Android.Views' options menu: IMenu, IMenuItem and MenuInflater reading Resources/menu/<name>.xml.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Stubs.Host;

namespace Android.Views
{
    public interface IMenu
    {
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public class MenuInflater : Java.Lang.Object
    {
        internal MenuInflater() { }

        public void Inflate(int menuRes, IMenu menu)
        {
            var itens = ((Menu)menu).Itens;
            foreach (var item in Hospedeiro.Recursos.Menu(menuRes).Descendants().Where(e => e.Name.LocalName == "item"))
            {
                string id = Recursos.Atributo(item, "id");
                string titulo = Recursos.Atributo(item, "title");
                // Items with visible="false" are left out of the list, whereas Android's
                // MenuInflater adds them to the menu and hides them.
                if (Recursos.Atributo(item, "visible") == "false") continue;
                itens.Add(new ItemMenu(Hospedeiro.Recursos.IdPorReferencia(id), Recursos.NomeDaReferencia(id), Hospedeiro.Recursos.Texto(titulo)));
            }
        }
    }

    internal sealed class Menu : IMenu
    {
        public readonly List<ItemMenu> Itens = new List<ItemMenu>();
    }

    internal sealed class ItemMenu : IMenuItem
    {
        public ItemMenu(int id, string nome, string titulo) { ItemId = id; Nome = nome; Titulo = titulo; }

        public int ItemId { get; }

        public string Nome { get; }

        public string Titulo { get; }
    }
}
