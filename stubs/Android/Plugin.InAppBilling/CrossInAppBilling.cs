// Stand-in for Plugin.InAppBilling: the store connects, the account holds no purchases and a purchase
// answers null (not bought). Only a test may give the account a purchase, through AdicionarCompraDeTeste.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Stubs.Host;

namespace Plugin.InAppBilling
{
    public enum ItemType
    {
        InAppPurchase,
    }

    public class InAppBillingPurchase
    {
        public string ProductId { get; set; }
    }

    public interface IInAppBilling
    {
        Task<bool> ConnectAsync(bool enablePendingPurchases = false);

        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType);

        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType);

        Task DisconnectAsync();
    }

    public static class CrossInAppBilling
    {
        public static IInAppBilling Current { get; } = new Loja();

        // For tests only: the device's account owns this product until the next new device.
        public static void AdicionarCompraDeTeste(string productId) { Hospedeiro.Registros.ComprasDeTeste.Add(productId); }

        // Each answer comes on a later turn of the main looper, as the store's callbacks do.
        sealed class Loja : IInAppBilling
        {
            public async Task<bool> ConnectAsync(bool enablePendingPurchases = false)
            {
                await Task.Yield();
                return true;
            }

            public async Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
            {
                await Task.Yield();
                return Hospedeiro.Registros.ComprasDeTeste.Select(p => new InAppBillingPurchase { ProductId = p }).ToList();
            }

            public async Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType)
            {
                await Task.Yield();
                Hospedeiro.Anotar(Hospedeiro.Registros.Compras, productId);
                return null;
            }

            public async Task DisconnectAsync()
            {
                await Task.Yield();
            }
        }
    }
}
