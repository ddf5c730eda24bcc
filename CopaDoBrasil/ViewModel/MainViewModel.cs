/*
 * Loads the four tabs' lists and the home alert banner from JSON, preferring the server and
 * falling back to a locally saved copy. Each result is exposed through properties that raise
 * PropertyChanged for the bound fragments. Initialize starts all loads at once. Each Busca method
 * sets its IsWorking flag, fetches through BuscaDadosAsync (which saves every online answer under
 * the file name the offline reader uses), then fills its collection or an error message. The
 * matches tab also keeps the phase list from the config and the index of the shown phase, which
 * AtualizaFase sets and MudaFaseAsync steps by one.
 */
using CopaDoBrasil.Data;
using CopaDoBrasil.Model;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PCLStorage;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;

namespace CopaDoBrasil.ViewModel
{
    /// <summary>
    /// Classe que implementa a view model da view MainView (abas de jogos, artilheiros, notícias e
    /// times, e a mensagem de alerta da home)
    /// </summary>
    [Preserve(AllMembers = true)]
    public class MainViewModel : MvxViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Every setter below raises this event with its own name as a string literal, as in
        /// JogoViewModel.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        // Declaração de Variáveis Globais

        private ObservableCollection<Jogo> _jogos;
        /// <summary>
        /// Shown above the matches: the phase's "nome" from the config, or the raw phase id when
        /// the list has no entry for it.
        /// </summary>
        private string _nomeFase;
        private bool _setaEsquerdaVisibility;
        private bool _setaDireitaVisibility;
        /// <summary>
        /// Each IsWorking flag is true from the start of its load until the load ends, whether it
        /// succeeded, found nothing or threw.
        /// </summary>
        private bool _isWorkingJogos;
        private string _msgErroJogos;
        /// <summary>
        /// Each error-visibility flag is cleared at the start of a load and set again only on
        /// failure; the message text itself stays from the last failure until overwritten.
        /// </summary>
        private bool _msgErroJogosVisibility;
        /// <summary>
        /// These two hold the device clock at the last load that produced data, even when the data
        /// came from the saved copy, so they can differ from when the server last answered.
        /// </summary>
        private string _diaAtualJogos;
        private string _horaAtualJogos;
        private ObservableCollection<Artilheiro> _artilheiros;
        private bool _isWorkingArtilheiros;
        private string _msgErroArtilheiros;
        private bool _msgErroArtilheirosVisibility;
        private string _diaAtualArtilheiros;
        private string _horaAtualArtilheiros;
        private ObservableCollection<Noticia> _noticias;
        private bool _isWorkingNoticias;
        private string _msgErroNoticias;
        private bool _msgErroNoticiasVisibility;
        private ObservableCollection<Time> _times;
        private bool _isWorkingTimes;
        private string _msgErroTimes;
        private bool _msgErroTimesVisibility;
        /// <summary>
        /// The banner fields are written only by CarregaDadosMensagemAlerta and keep their previous
        /// values whenever a response is empty or lacks "alertHome".
        /// </summary>
        private bool _visibilityMensagemHome;
        private string _mensagemHome;
        private string _linkHome;
        private string _corMensagemHome;
        private string _corBackgroundMensagemHome;

        // Fases do _config.json ({"id", "nome"}) e a posição da fase exibida nessa lista
        private JArray _fases;
        /// <summary>
        /// -1 means the shown phase is not in _fases or no phase is known yet; AtualizaFase
        /// rewrites it on every phase load, and MudaFaseAsync does nothing while it is -1.
        /// </summary>
        private int _indiceFase = -1;

        // Fim Declaração de Variáveis Globais

        /// <summary>
        /// Construtor da classe. Nada é carregado aqui: JogoViewModel também cria uma instância.
        /// </summary>
        public MainViewModel()
        {
        }

        /// <summary>
        /// Chamado pelo início do app: carrega as quatro abas e a mensagem de alerta da home.
        /// </summary>
        public override async Task Initialize()
        {
            // The base initialization finishes before any load starts.
            await base.Initialize();

            // Connectivity is read once here, and all four list loads get that same answer; the
            // banner load takes no flag and always asks the server.
            var networkCheck = Util.NetWorkAvailable();
            // Each call catches its own exceptions, so one tab failing does not stop the others.
            await Task.WhenAll(
                BuscaJogosAsync(null, false, networkCheck),
                BuscaArtilheiros(false, networkCheck),
                BuscaNoticiasAsync(false, networkCheck),
                BuscaTimesAsync(false, networkCheck),
                BuscaDadosMensagemAlerta());
        }

        /// <summary>
        /// Carrega os jogos de uma fase
        /// </summary>
        /// <param name="fase">Id da fase ("oitavas" lê "oitavas.json"); null para a fase atual do _config.json</param>
        /// <param name="updating">Boleano para indicar que é uma atualização da tela</param>
        /// <param name="isOnline">Acesso a internet</param>
        public async Task BuscaJogosAsync(string fase, bool updating, bool isOnline)
        {
            try
            {
                // Set before any await, so the loading state shows as soon as the call begins.
                IsWorkingJogos = true;
                MsgErroJogosVisibility = false;

                JogosDataService serv = new JogosDataService();

                // The phase list and the current phase come from _config.json, online or cached
                // like the lists themselves.
                var config = await BuscaDadosAsync(isOnline, serv.BuscaConfigOnlineAsync, serv.BuscaConfigOfflineAsync, "_config.json");
                // An empty config leaves _fases as an earlier call loaded it. A null fase then
                // stays null, which skips the match load and ends in "Jogos indisponíveis".
                if (!string.IsNullOrEmpty(config))
                {
                    JObject obj = JObject.Parse(config);
                    // "as JArray" gives null when "fases" is missing or not an array; AtualizaFase
                    // and MudaFaseAsync both treat a null list as no phases.
                    _fases = obj["fases"] as JArray;
                    if (fase == null)
                    {
                        // A missing "faseAtual" converts to null and has the same outcome as an
                        // empty config.
                        fase = (string)obj["faseAtual"];
                    }
                }

                string response = null;
                if (!string.IsNullOrEmpty(fase))
                {
                    // The arrows and the phase name follow the requested phase even when its
                    // matches cannot be loaded, so the user can still move to another one.
                    AtualizaFase(fase);
                    // The lambdas capture fase after it was resolved from the config, so the
                    // online reader, the offline reader and the cache file name all use the same
                    // id.
                    response = await BuscaDadosAsync(isOnline, () => serv.BuscaJogosOnlineAsync(fase), () => serv.BuscaJogosOfflineAsync(fase), fase + ".json");
                }

                if (!string.IsNullOrEmpty(response))
                {
                    // Without a "jogos" key, ary is null and ary.ToString() throws, so that case
                    // lands in the catch with "Erro ao carregar jogos" rather than "Jogos
                    // indisponíveis"; a non-array value fails the cast the same way.
                    JArray ary = (JArray)JObject.Parse(response)["jogos"];
                    // A new collection replaces the old one instead of being edited in place, so
                    // the setter announces Jogos and the list rebinds.
                    Jogos = JsonConvert.DeserializeObject<ObservableCollection<Jogo>>(ary.ToString());
                    // The day and month are two digits each, joined by a slash, and the hour below
                    // uses the 24-hour clock with minutes; both are set only on success, so after
                    // a failure the tab keeps the time of the last good load.
                    DiaAtualJogos = string.Format("{0:dd/MM}", DateTime.Now);
                    HoraAtualJogos = string.Format("{0:HH:mm}", DateTime.Now);
                }
                else
                {
                    // Emptying the list stops rows of the previous phase from showing under the
                    // new phase name that AtualizaFase already set.
                    Jogos = new ObservableCollection<Jogo>();
                    MsgErroJogos = "Jogos indisponíveis";
                    MsgErroJogosVisibility = true;
                }

                IsWorkingJogos = false;
            }
            catch (Exception)
            {
                // IsWorkingJogos is cleared even after an exception so the loading state never
                // stays on; Jogos keeps whatever it held before.
                IsWorkingJogos = false;
                MsgErroJogos = "Erro ao carregar jogos";
                MsgErroJogosVisibility = true;
            }
        }

        /// <summary>
        /// Troca a fase exibida pelas setas
        /// </summary>
        /// <param name="direcao">-1 seta da esquerda (fase anterior), +1 seta da direita (próxima fase)</param>
        public async Task MudaFaseAsync(int direcao)
        {
            try
            {
                // Example: with three phases and the second shown (index 1), -1 gives 0 and +1
                // gives 2; from index 2, +1 gives 3, which is out of range.
                int novoIndice = _indiceFase + direcao;
                // Past either end of the list, or before any phase is known, nothing changes.
                if (_fases == null || _indiceFase < 0 || novoIndice < 0 || novoIndice >= _fases.Count)
                {
                    return;
                }
                // The reload goes through BuscaJogosAsync, which rereads the config and calls
                // AtualizaFase, so _indiceFase is updated there and not here; connectivity is
                // checked afresh for every move.
                await BuscaJogosAsync((string)_fases[novoIndice]["id"], false, Util.NetWorkAvailable());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Nome da fase e setas: a da esquerda quando há fase antes, a da direita quando há depois.
        /// Uma fase fora da lista mostra o próprio id e nenhuma seta.
        /// </summary>
        private void AtualizaFase(string fase)
        {
            // Reset first, so a phase missing from the list ends at -1 and hides both arrows.
            _indiceFase = -1;
            string nome = fase;
            if (_fases != null)
            {
                // The loop does not stop at the first match, so with a repeated id the last
                // matching entry decides the index and the name.
                for (int i = 0; i < _fases.Count; i++)
                {
                    if ((string)_fases[i]["id"] == fase)
                    {
                        _indiceFase = i;
                        // A phase without "nome" keeps its id as the title.
                        nome = (string)_fases[i]["nome"] ?? fase;
                    }
                }
            }
            NomeFase = nome;
            // With three phases, index 0 shows only the right arrow, index 1 shows both, and index
            // 2 shows only the left.
            SetaEsquerdaVisibility = _indiceFase > 0;
            // When _fases is null, _indiceFase is still -1, so the first test fails and
            // _fases.Count is never read.
            SetaDireitaVisibility = _indiceFase >= 0 && _indiceFase < _fases.Count - 1;
        }

        /// <summary>
        /// Carrega a artilharia
        /// </summary>
        /// <param name="updating">Boleano para indicar que é uma atualização da tela</param>
        /// <param name="isOnline">Acesso a internet</param>
        public async Task BuscaArtilheiros(bool updating, bool isOnline)
        {
            try
            {
                // Same sequence as BuscaJogosAsync without the phase handling: show loading,
                // fetch, then fill the list or set the "indisponível" message.
                IsWorkingArtilheiros = true;
                MsgErroArtilheirosVisibility = false;

                EstatisticasDataService serv = new EstatisticasDataService();
                var response = await BuscaDadosAsync(isOnline, serv.BuscaArtilhariaOnlineAsync, serv.BuscaArtilhariaOfflineAsync, "artilheiros.json");
                if (!string.IsNullOrEmpty(response))
                {
                    // A missing "artilheiros" key makes ary null, so ToString throws and the catch
                    // sets "Erro ao carregar artilharia".
                    JArray ary = (JArray)JObject.Parse(response)["artilheiros"];
                    Artilheiros = JsonConvert.DeserializeObject<ObservableCollection<Artilheiro>>(ary.ToString());
                    // As with matches, the day and hour change only on a load that produced data.
                    DiaAtualArtilheiros = string.Format("{0:dd/MM}", DateTime.Now);
                    HoraAtualArtilheiros = string.Format("{0:HH:mm}", DateTime.Now);
                }
                else
                {
                    Artilheiros = new ObservableCollection<Artilheiro>();
                    MsgErroArtilheiros = "Artilharia indisponível";
                    MsgErroArtilheirosVisibility = true;
                }

                IsWorkingArtilheiros = false;
            }
            catch (Exception)
            {
                IsWorkingArtilheiros = false;
                MsgErroArtilheiros = "Erro ao carregar artilharia";
                MsgErroArtilheirosVisibility = true;
            }
        }

        /// <summary>
        /// Carrega as notícias
        /// </summary>
        /// <param name="updating">Boleano para indicar que é uma atualização da tela</param>
        /// <param name="isOnline">Acesso a internet</param>
        public async Task BuscaNoticiasAsync(bool updating, bool isOnline)
        {
            try
            {
                // Same pattern as the other tabs; news keeps no load timestamp.
                IsWorkingNoticias = true;
                MsgErroNoticiasVisibility = false;

                NoticiasDataService serv = new NoticiasDataService();
                var response = await BuscaDadosAsync(isOnline, serv.BuscaNoticiasOnlineAsync, serv.BuscaNoticiasOfflineAsync, "noticias.json");
                if (!string.IsNullOrEmpty(response))
                {
                    // A missing "noticias" key throws at ToString and ends in the catch message
                    // rather than the "indisponíveis" one.
                    JArray ary = (JArray)JObject.Parse(response)["noticias"];
                    Noticias = JsonConvert.DeserializeObject<ObservableCollection<Noticia>>(ary.ToString());
                }
                else
                {
                    // An empty collection, not null, so the bound list simply shows no rows.
                    Noticias = new ObservableCollection<Noticia>();
                    MsgErroNoticias = "Notícias indisponíveis";
                    MsgErroNoticiasVisibility = true;
                }

                IsWorkingNoticias = false;
            }
            catch (Exception)
            {
                IsWorkingNoticias = false;
                MsgErroNoticias = "Erro ao carregar notícias";
                MsgErroNoticiasVisibility = true;
            }
        }

        /// <summary>
        /// Carrega os times
        /// </summary>
        /// <param name="updating">Boleano para indicar que é uma atualização da tela</param>
        /// <param name="isOnline">Acesso a internet</param>
        public async Task BuscaTimesAsync(bool updating, bool isOnline)
        {
            try
            {
                IsWorkingTimes = true;
                MsgErroTimesVisibility = false;

                // This tab shows the server's team list; the favourite-team chooser uses the fixed
                // ListaTimes list instead, so the two can differ.
                TimesDataService serv = new TimesDataService();
                var response = await BuscaDadosAsync(isOnline, serv.BuscaTimesOnlineAsync, serv.BuscaTimesOfflineAsync, "times.json");
                if (!string.IsNullOrEmpty(response))
                {
                    // A missing "times" key throws at ToString and lands in the catch.
                    JArray ary = (JArray)JObject.Parse(response)["times"];
                    Times = JsonConvert.DeserializeObject<ObservableCollection<Time>>(ary.ToString());
                }
                else
                {
                    Times = new ObservableCollection<Time>();
                    MsgErroTimes = "Times indisponíveis";
                    MsgErroTimesVisibility = true;
                }

                IsWorkingTimes = false;
            }
            catch (Exception)
            {
                IsWorkingTimes = false;
                MsgErroTimes = "Erro ao carregar times";
                MsgErroTimesVisibility = true;
            }
        }

        /// <summary>
        /// Online, o texto do servidor, gravado no armazenamento local com o nome que o método
        /// Offline do serviço lê. Sem rede, ou quando a busca falha, a cópia gravada. Null quando
        /// não há nenhum dos dois.
        /// </summary>
        private async Task<string> BuscaDadosAsync(bool isOnline, Func<Task<string>> buscaOnline, Func<Task<string>> buscaOffline, string nomeArquivo)
        {
            // Online, a null or empty answer falls through to the saved copy. An exception from
            // buscaOnline is not caught here; it reaches the calling Busca method's catch, and the
            // saved copy is not read in that case.
            if (isOnline)
            {
                var response = await buscaOnline();
                if (!string.IsNullOrEmpty(response))
                {
                    // The save is awaited before the answer is returned, so a later offline read
                    // sees this answer.
                    await GravaArquivoAsync(nomeArquivo, response);
                    return response;
                }
            }
            // Offline, the result is whatever the offline reader returns: the copy from the last
            // successful online load, or null/empty, which callers turn into their "indisponível"
            // message.
            return await buscaOffline();
        }

        private async Task GravaArquivoAsync(string nomeArquivo, string conteudo)
        {
            try
            {
                IFolder rootFolder = FileSystem.Current.LocalStorage;
                // ReplaceExisting overwrites the previous copy, so only the latest answer per file
                // name is kept.
                IFile file = await rootFolder.CreateFileAsync(nomeArquivo, CreationCollisionOption.ReplaceExisting);
                await file.WriteAllTextAsync(conteudo);
            }
            catch (Exception)
            {
                // A copy that cannot be saved only costs the offline view; the online data is
                // still shown.
            }
        }

        /// <summary>
        /// Always asks the server, with no connectivity flag and no saved copy, so without network
        /// the banner keeps its current values.
        /// </summary>
        public async Task BuscaDadosMensagemAlerta()
        {
            try
            {
                // Request API
                UtilDataService serv = new UtilDataService();
                var response = await serv.BuscaMensagensAlertasOnlineAsync();
                // An empty response leaves the banner as it was.
                if (!string.IsNullOrEmpty(response))
                {
                    var data = JObject.Parse(response);
                    CarregaDadosMensagemAlerta(data);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void CarregaDadosMensagemAlerta(JObject obj)
        {
            try
            {
                // A response without "alertHome" leaves every banner property unchanged.
                var alertHomeObj = obj["alertHome"];
                if (alertHomeObj != null)
                {
                    // As in JogoViewModel: the bool cast of a missing "visible" throws before any
                    // banner field changes.
                    VisibilityMensagemHome = (bool)alertHomeObj["visible"];
                    // Missing string keys convert to null instead of throwing, so the banner can
                    // end up visible with no text, link or colour.
                    MensagemHome = (string)alertHomeObj["mensagem"];
                    LinkHome = (string)alertHomeObj["link"];
                    CorMensagemHome = (string)alertHomeObj["corFonte"];
                    CorBackgroundMensagemHome = (string)alertHomeObj["corBackground"];
                }
            }
            catch (Exception err)
            {

            }
        }

        #region Propriedades

        /// <summary>
        /// Every load replaces this whole collection. Like all setters here, it raises
        /// PropertyChanged on every assignment, even when the value is the same.
        /// </summary>
        public ObservableCollection<Jogo> Jogos
        {
            get
            {
                return _jogos;
            }
            set
            {
                _jogos = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Jogos"));
            }
        }

        public string NomeFase
        {
            get
            {
                return _nomeFase;
            }
            set
            {
                _nomeFase = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("NomeFase"));
            }
        }

        /// <summary>
        /// Bound to the left arrow; AtualizaFase makes it true only when a phase exists before the
        /// shown one.
        /// </summary>
        public bool SetaEsquerdaVisibility
        {
            get
            {
                return _setaEsquerdaVisibility;
            }
            set
            {
                _setaEsquerdaVisibility = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SetaEsquerdaVisibility"));
            }
        }

        /// <summary>
        /// Bound to the right arrow; true only when the shown phase is in the list and is not the
        /// last.
        /// </summary>
        public bool SetaDireitaVisibility
        {
            get
            {
                return _setaDireitaVisibility;
            }
            set
            {
                _setaDireitaVisibility = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SetaDireitaVisibility"));
            }
        }

        /// <summary>
        /// True while BuscaJogosAsync runs, including loads started by the arrows.
        /// </summary>
        public bool IsWorkingJogos
        {
            get
            {
                return _isWorkingJogos;
            }
            set
            {
                _isWorkingJogos = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsWorkingJogos"));
            }
        }

        public string MsgErroJogos
        {
            get
            {
                return _msgErroJogos;
            }
            set
            {
                _msgErroJogos = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MsgErroJogos"));
            }
        }

        public bool MsgErroJogosVisibility
        {
            get
            {
                return _msgErroJogosVisibility;
            }
            set
            {
                _msgErroJogosVisibility = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MsgErroJogosVisibility"));
            }
        }

        public string DiaAtualJogos
        {
            get
            {
                return _diaAtualJogos;
            }
            set
            {
                _diaAtualJogos = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DiaAtualJogos"));
            }
        }

        public string HoraAtualJogos
        {
            get
            {
                return _horaAtualJogos;
            }
            set
            {
                _horaAtualJogos = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("HoraAtualJogos"));
            }
        }

        /// <summary>
        /// Replaced whole by BuscaArtilheiros, either with the parsed list or with an empty one.
        /// </summary>
        public ObservableCollection<Artilheiro> Artilheiros
        {
            get
            {
                return _artilheiros;
            }
            set
            {
                _artilheiros = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Artilheiros"));
            }
        }

        public bool IsWorkingArtilheiros
        {
            get
            {
                return _isWorkingArtilheiros;
            }
            set
            {
                _isWorkingArtilheiros = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsWorkingArtilheiros"));
            }
        }

        public string MsgErroArtilheiros
        {
            get
            {
                return _msgErroArtilheiros;
            }
            set
            {
                _msgErroArtilheiros = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MsgErroArtilheiros"));
            }
        }

        public bool MsgErroArtilheirosVisibility
        {
            get
            {
                return _msgErroArtilheirosVisibility;
            }
            set
            {
                _msgErroArtilheirosVisibility = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MsgErroArtilheirosVisibility"));
            }
        }

        public string DiaAtualArtilheiros
        {
            get
            {
                return _diaAtualArtilheiros;
            }
            set
            {
                _diaAtualArtilheiros = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DiaAtualArtilheiros"));
            }
        }

        public string HoraAtualArtilheiros
        {
            get
            {
                return _horaAtualArtilheiros;
            }
            set
            {
                _horaAtualArtilheiros = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("HoraAtualArtilheiros"));
            }
        }

        /// <summary>
        /// NoticiasFragment indexes this collection by row position when opening an article.
        /// </summary>
        public ObservableCollection<Noticia> Noticias
        {
            get
            {
                return _noticias;
            }
            set
            {
                _noticias = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Noticias"));
            }
        }

        public bool IsWorkingNoticias
        {
            get
            {
                return _isWorkingNoticias;
            }
            set
            {
                _isWorkingNoticias = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsWorkingNoticias"));
            }
        }

        public string MsgErroNoticias
        {
            get
            {
                return _msgErroNoticias;
            }
            set
            {
                _msgErroNoticias = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MsgErroNoticias"));
            }
        }

        public bool MsgErroNoticiasVisibility
        {
            get
            {
                return _msgErroNoticiasVisibility;
            }
            set
            {
                _msgErroNoticiasVisibility = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MsgErroNoticiasVisibility"));
            }
        }

        /// <summary>
        /// Replaced whole by BuscaTimesAsync; an empty collection after a failed load, never null
        /// once a load has run.
        /// </summary>
        public ObservableCollection<Time> Times
        {
            get
            {
                return _times;
            }
            set
            {
                _times = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Times"));
            }
        }

        public bool IsWorkingTimes
        {
            get
            {
                return _isWorkingTimes;
            }
            set
            {
                _isWorkingTimes = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsWorkingTimes"));
            }
        }

        public string MsgErroTimes
        {
            get
            {
                return _msgErroTimes;
            }
            set
            {
                _msgErroTimes = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MsgErroTimes"));
            }
        }

        public bool MsgErroTimesVisibility
        {
            get
            {
                return _msgErroTimesVisibility;
            }
            set
            {
                _msgErroTimesVisibility = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MsgErroTimesVisibility"));
            }
        }

        /// <summary>
        /// Comes straight from "visible" in "alertHome"; the other four banner properties are set
        /// right after it.
        /// </summary>
        public bool VisibilityMensagemHome
        {
            get
            {
                return _visibilityMensagemHome;
            }
            set
            {
                _visibilityMensagemHome = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("VisibilityMensagemHome"));
            }
        }

        public string MensagemHome
        {
            get
            {
                return _mensagemHome;
            }
            set
            {
                _mensagemHome = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MensagemHome"));
            }
        }

        /// <summary>
        /// Stored as the raw string from "link"; nothing here checks its format.
        /// </summary>
        public string LinkHome
        {
            get
            {
                return _linkHome;
            }
            set
            {
                _linkHome = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LinkHome"));
            }
        }

        public string CorMensagemHome
        {
            get
            {
                return _corMensagemHome;
            }
            set
            {
                _corMensagemHome = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CorMensagemHome"));
            }
        }

        /// <summary>
        /// Set from "corBackground" as the raw string; no colour parsing happens here.
        /// </summary>
        public string CorBackgroundMensagemHome
        {
            get
            {
                return _corBackgroundMensagemHome;
            }
            set
            {
                _corBackgroundMensagemHome = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CorBackgroundMensagemHome"));
            }
        }

        #endregion
    }
}
