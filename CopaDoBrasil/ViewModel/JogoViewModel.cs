/*
 * Drives the screen for one match: it fills a detail object from either the first-leg or the
 * second-leg fields of the selected match, then loads events, lineups and a video from JSON
 * returned by data services. Each load parses the response with Newtonsoft.Json and writes the
 * result into bound properties, busy flags and error messages. Every property setter raises this
 * class's PropertyChanged event, and the load methods also raise it by hand after changing members
 * of objects they already hold. LoadData starts the loads without awaiting them, while
 * AtualizaDadosAsync runs them one after another; a separate alert message is read from its own
 * response.
 */
using CopaDoBrasil.Model;
using MvvmCross.ViewModels;
using Plugin.Connectivity;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using CopaDoBrasil.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace CopaDoBrasil.ViewModel
{
    /// <summary>
    /// Classe que implementa a view model da view JogoView
    /// </summary>
    [Preserve(AllMembers = true)]
    public class JogoViewModel : MvxViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by every property setter on each assignment, even when the value is the same. The
        /// load methods also raise it by hand after changing objects or collections in place.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        // Declaração de Variáveis Globais

        private JogoDetalhe jogoDetalhe;
        /// <summary>
        /// Backing field of the JogoDetalhe property, which the view binds to. It is a different
        /// field from jogoDetalhe, which CarregaJogoIda and CarregaJogoVolta fill and which is then
        /// passed to the load methods.
        /// </summary>
        private JogoDetalhe _jogoDetalhe;

        private ObservableCollection<Video> _videos;

        private string _videoIdYoutube;
        private string _videoUrlExt;
        private bool _videoVisibility;

        private ObservableCollection<Evento> _eventos;

        private Lineups _escalacaoLocal;
        private Lineups _escalacaoVisitante;
        private ObservableCollection<EscalacaoJogador> _titulares;
        private ObservableCollection<EscalacaoJogador> _reservas;

        private string _msgErro;
        private bool _msgErroVisibility;

        private string _msgErroEscalacao;
        private bool _msgErroEscalacaoVisibility;

        private bool _escalacaoVisibility;
        private bool _esquemaTaticoVisibility;

        private bool _isWorkingDetalhes;
        private bool _isWorkingEventos;
        private bool _isWorkingEscalacao;

        private string _diaAtualDetalhes;
        private string _diaAtualEventos;
        private string _diaAtualEscalacao;

        private string _horaAtualDetalhes;
        private string _horaAtualEventos;
        private string _horaAtualEscalacao;

        private bool _visibilityMensagemJogo;
        private string _mensagemJogo;
        private string _linkJogo;
        private string _corMensagemJogo;
        private string _corBackgroundMensagemJogo;
        private MainViewModel _MainViewModel = new MainViewModel();

        // Fim Declaração de Variáveis Globais

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public JogoViewModel()
        {
        }

        /// <summary>
        /// Coleta de dados local para carregamento inicial da tela de acordo com a seleção do usuário
        /// </summary>
        /// <param name="jogo">Variável de acordo com o evento de click no carrossel</param>
        /// <param name="mostraJogoIda">Indicador se a tela está exibindo o jogo de ida ou de volta</param>
        public void LoadData(Jogo jogo, bool mostraJogoIda)
        {
            #region Usage of Plugin.Connectivity

            // Checa se está conectado ou não
            var networkCheck = Util.NetWorkAvailable();
            // A new instance is made on each load so that fields from a match shown earlier do not
            // remain. CarregaJogoIda and CarregaJogoVolta write into this field rather than
            // returning a value.
            jogoDetalhe = new JogoDetalhe();

            if (mostraJogoIda)
            {
                CarregaJogoIda(jogo);
            }
            else
            {
                CarregaJogoVolta(jogo);
            }

            // DetalhesJogoAsync contains no await, so it finishes before the next call starts and
            // has already set the JogoDetalhe property. EventosJogoAsync relies on this, because
            // it writes server data into that object.
            DetalhesJogoAsync(networkCheck, jogoDetalhe);
            // This call and the next two are not awaited. Each runs until its first network await
            // and then hands control back, so events, lineup and video finish in any order.
            EventosJogoAsync(false, networkCheck, jogoDetalhe);
            EscalacaoJogoAsync(false, networkCheck, jogoDetalhe);
            CarregaVideo(networkCheck, jogoDetalhe);
            #endregion
        }

        /// <summary>
        /// Requests the video list for the match and looks only at the first entry. That entry is
        /// used only when both its team names equal the match's names, ignoring case; for example,
        /// "Santos" matches "SANTOS".
        /// </summary>
        public async Task CarregaVideo(bool isOnline, JogoDetalhe jogo)
        {
            try
            {
                // Hidden and cleared first so that a video from an earlier load does not stay
                // visible, or take the place of this one's link, while this one loads or if it fails.
                VideoVisibility = false;
                VideoIdYoutube = null;
                VideoUrlExt = null;
                // When offline, or when no match is given, nothing is requested and the video
                // stays hidden with both links cleared.
                if (isOnline && jogo != null)
                {
                    JogoDetalhesDataService serv = new JogoDetalhesDataService();
                    JArray aryvideo = null;

                    string nomeArquivo = Util.BuscaNomeArquivo(jogo);
                    var response = await serv.BuscaVideoJogoAsync(nomeArquivo);

                    if (!string.IsNullOrEmpty(response))
                    {
                        // The response must be an object holding a "video" array. Any parse or
                        // cast failure goes to the catch, which leaves the video hidden.
                        aryvideo = (JArray)JObject.Parse(response)["video"];
                        Videos = JsonConvert.DeserializeObject<ObservableCollection<Video>>(aryvideo.ToString());
                        if (Videos != null && Videos.Count > 0)
                        {
                            Video video = Videos[0];

                            // Only Videos[0] is checked, so a matching entry later in the array is
                            // never shown.
                            if (video != null && jogo.T1.ToLower() == video.T1.ToLower() && jogo.T2.ToLower() == video.T2.ToLower())
                            {

                                // A YouTube id takes priority. The external URL is used only when
                                // the id is empty, so at most one of the two properties is set.
                                if (!string.IsNullOrEmpty(video.VideoId))
                                {
                                    VideoIdYoutube = video.VideoId;
                                }
                                else if(!string.IsNullOrEmpty(video.VideoUrlExt))
                                {
                                    VideoUrlExt = video.VideoUrlExt;
                                }

                                // The player is visible only when one of the two links was filled
                                // in. A matching entry that has neither link keeps it hidden.
                                VideoVisibility = !string.IsNullOrEmpty(VideoIdYoutube) || !string.IsNullOrEmpty(VideoUrlExt);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a network or JSON error, hides the video. Links that were
                // already cleared stay null.
                VideoVisibility = false;
            }
        }

        #region carrega jogo
        /// <summary>
        /// Função para carregar o jogo de 1º quando houver
        /// </summary>
        /// <param name="jogo">Jogo de 1º a ser carregado</param>
        private void CarregaJogoIda(Jogo jogo)
        {
            // Copies every field with the J1 suffix into jogoDetalhe. Both DhJ and Dt receive
            // DhJ1.
            jogoDetalhe.T1 = jogo.T1J1;
            jogoDetalhe.Et1 = jogo.EscudoT1J1;
            jogoDetalhe.T2 = jogo.T2J1;
            jogoDetalhe.Et2 = jogo.EscudoT2J1;
            jogoDetalhe.Dj = jogo.DtJ1;
            jogoDetalhe.Hj = jogo.HrJ1;
            jogoDetalhe.L = jogo.LJ1;
            jogoDetalhe.DhJ = jogo.DhJ1;
            jogoDetalhe.Dt = jogo.DhJ1;
            jogoDetalhe.S = jogo.SJ1;
            jogoDetalhe.Pnt = jogo.PntJ1;
            // The penalty row is shown only when PntJ1 has text.
            jogoDetalhe.PenaltiVisible = !string.IsNullOrEmpty(jogo.PntJ1);
            // Status is worked out from the date and the S, M and A values of the first leg.
            jogoDetalhe.Status = Util.BuscaStatusJogo(jogo.DhJ1, jogo.SJ1, jogo.MJ1, jogo.AJ1);
        }

        /// <summary>
        /// Função para carregar o jogo de 2º leg 
        /// </summary>
        /// <param name="jogo">Jogo de 2º</param>
        private void CarregaJogoVolta(Jogo jogo)
        {
            // Mirror of CarregaJogoIda using the J2 fields. A field added to one method needs the
            // same change in the other.
            jogoDetalhe.T1 = jogo.T1J2;
            jogoDetalhe.Et1 = jogo.EscudoT1J2;
            jogoDetalhe.T2 = jogo.T2J2;
            jogoDetalhe.Et2 = jogo.EscudoT2J2;
            jogoDetalhe.Dj = jogo.DtJ2;
            jogoDetalhe.Hj = jogo.HrJ2;
            jogoDetalhe.L = jogo.LJ2;
            jogoDetalhe.DhJ = jogo.DhJ2;
            jogoDetalhe.Dt = jogo.DhJ2;
            jogoDetalhe.S = jogo.SJ2;
            jogoDetalhe.Pnt = jogo.PntJ2;
            jogoDetalhe.PenaltiVisible = !string.IsNullOrEmpty(jogo.PntJ2);
            jogoDetalhe.Status = Util.BuscaStatusJogo(jogo.DhJ2, jogo.SJ2, jogo.MJ2, jogo.AJ2);
        }

        /// <summary>
        /// Define o detalhe do jogo selecionado
        /// </summary>
        /// <param name="jogo">Jogo Selecionado</param>
        public async Task DetalhesJogoAsync(bool isOnline, JogoDetalhe jogo)
        {
            // Runs synchronously because there is no await. IsWorkingDetalhes is set true and then
            // false within this call, and the detail object is published through the JogoDetalhe
            // setter.
            try
            {
                IsWorkingDetalhes = true;
                JogoDetalhe = jogo;
                IsWorkingDetalhes = false;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Carrega os eventos do jogo selecionado de forma assíncrona da API
        /// </summary>
        /// <param name="updating">Boleano para indicar que a tela atual veio das notificações</param>
        /// <param name="isOnline">Acesso a internet</param>
        /// <param name="jogo">Jogo de origem</param>
        /// <returns></returns>
        public async Task EventosJogoAsync(bool updating, bool isOnline, JogoDetalhe jogo)
        {
            try
            {
                // Clears the error and replaces Eventos with an empty collection, so events from
                // an earlier load disappear before the request.
                IsWorkingEventos = true;
                MsgErroVisibility = false;
                Eventos = new ObservableCollection<Evento>();

                               
                // The file name is built from the lowercased team names, with spaces turned into
                // underscores and accents removed by Util.RemoveAcento. For example, "Sao Paulo"
                // against "Atletico MG" gives "sao_paulo_x_atletico_mg".
                var t1x = Util.RemoveAcento(jogo.T1.ToLower().Replace(" ", "_"));
                var t2x = Util.RemoveAcento(jogo.T2.ToLower().Replace(" ", "_"));
                string nomeArquivo = t1x + "_x_" + t2x;

                JogoDetalhesDataService serv = new JogoDetalhesDataService();

                var response = await serv.BuscaJogoOnlineAsync(nomeArquivo);
                if (!string.IsNullOrEmpty(response))
                {
                    // The events sit inside a "jogo" object. If that key is missing, nothing below
                    // runs: events stay empty and no message is shown.
                    JObject jg = (JObject)JObject.Parse(response)["jogo"];
                    if (jg != null)
                    {
                        // This local variable hides the field of the same name. Only the scores
                        // and the S, M and A values are copied onto the bound JogoDetalhe object,
                        // so team names, crests and venue stay as the carousel provided them.
                        JogoDetalhe jogoDetalhe = JsonConvert.DeserializeObject<JogoDetalhe>(jg.ToString());
                        JogoDetalhe.Gt1 = jogoDetalhe.Gt1;
                        JogoDetalhe.Gt2 = jogoDetalhe.Gt2;
                        JogoDetalhe.S = jogoDetalhe.S;
                        JogoDetalhe.M = jogoDetalhe.M;
                        JogoDetalhe.A = jogoDetalhe.A;
                        // Status is recalculated from the server's Dt together with the copied
                        // values.
                        JogoDetalhe.Status = Util.BuscaStatusJogo(jogoDetalhe.Dt, jogoDetalhe.S, jogoDetalhe.M, jogoDetalhe.A);
                        // Raised by hand because changing members of the existing object does not
                        // go through the JogoDetalhe setter.
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("JogoDetalhe"));

                        JArray ary = (JArray)jg["eventos"];
                        if (ary != null && ary.Count > 0)
                        {
                            ObservableCollection<Evento> eventos = JsonConvert.DeserializeObject<ObservableCollection<Evento>>(ary.ToString());
                            for (int i = 0; i < eventos.Count; i++)
                            {
                                Evento evento = new Evento();
                                Evento ev = eventos[i];
                                // An NT value of "lt" puts the event in the T1 columns; any other
                                // value puts it in the T2 columns. Each row fills one side only.
                                if (ev.NT.Equals("lt"))
                                {
                                    // A TE value of "s" shows the "sup" image in the main slot and
                                    // "sdown" in the assistant slot. Any other TE value is passed
                                    // straight to Util.BuscaImagemEvento, and its assistant image
                                    // stays empty.
                                    evento.EventoT1 = !ev.TE.Equals("s") ? Util.BuscaImagemEvento(ev.TE) : Util.BuscaImagemEvento("sup");
                                    evento.EventoAssistenteT1 = (!ev.TE.Equals("s")) ? string.Empty : Util.BuscaImagemEvento("sdown");
                                    // Added minutes are appended only when MA is not null. For
                                    // example, EJ 2, ME 45 and MA 3 give "2º T | 45 min (3+)";
                                    // without MA the text ends in "min ".
                                    string acresc = (ev.MA == null) ? string.Empty : "(" + ev.MA + "+)";
                                    evento.MomentoEventoT1 = ev.EJ + "º T | " + ev.ME + " min " + acresc;
                                    evento.NomeJogadorT1 = ev.NJ;
                                    // For a TE of "pp", the assistant line shows a fixed text
                                    // instead of any assistant name.
                                    if (ev.TE.Equals("pp"))
                                    {
                                        evento.NomeAssistenteT1 = "pênalti perdido";
                                    }
                                    else
                                    {
                                        // For TE values other than "s", a non-empty NA gets the
                                        // "Assist.: " prefix. For "s", NA is shown as it is, which
                                        // may be null or empty.
                                        evento.NomeAssistenteT1 = (!ev.TE.Equals("s") && !string.IsNullOrEmpty(ev.NA)) ? "Assist.: " + ev.NA : ev.NA;
                                    }
                                    // The assistant line is visible only when the text chosen
                                    // above is not empty.
                                    evento.EventoAssistenteVisibilityT1 = !string.IsNullOrEmpty(evento.NomeAssistenteT1);
                                }
                                else
                                {
                                    // Same rules as the T1 branch, written into the T2 properties.
                                    // Keep both branches in step.
                                    evento.EventoT2 = !ev.TE.Equals("s") ? Util.BuscaImagemEvento(ev.TE) : Util.BuscaImagemEvento("sup");
                                    evento.EventoAssistenteT2 = (!ev.TE.Equals("s")) ? string.Empty : Util.BuscaImagemEvento("sdown");
                                    string acresc = (ev.MA == null) ? string.Empty : "(" + ev.MA + "+)";
                                    evento.MomentoEventoT2 = ev.EJ + "º T | " + ev.ME + " min " + acresc;
                                    evento.NomeJogadorT2 = ev.NJ;
                                    if (ev.TE.Equals("pp"))
                                    {
                                        evento.NomeAssistenteT2 = "pênalti perdido";
                                    }
                                    else
                                    {
                                        evento.NomeAssistenteT2 = (!ev.TE.Equals("s") && !string.IsNullOrEmpty(ev.NA)) ? "Assist.: " + ev.NA : ev.NA;
                                    }
                                    evento.EventoAssistenteVisibilityT2 = !string.IsNullOrEmpty(evento.NomeAssistenteT2);
                                }
                                // Adding to the ObservableCollection notifies the list item by
                                // item. The explicit "Eventos" raise below comes after the whole
                                // list is built.
                                Eventos.Add(evento);
                            }
                            // The time of the last completed load, shown as two-digit day and
                            // month and 24-hour hours and minutes.
                            DiaAtualEventos = string.Format("{0:dd/MM}", DateTime.Now);
                            HoraAtualEventos = string.Format("{0:HH:mm}", DateTime.Now);
                            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DiaAtualEventos"));
                            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("HoraAtualEventos"));
                            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Eventos"));
                        }
                        else
                        {
                            // An empty or missing "eventos" array still updates the timestamp, but
                            // it also shows the no-events message.
                            DiaAtualEventos = string.Format("{0:dd/MM}", DateTime.Now);
                            HoraAtualEventos = string.Format("{0:HH:mm}", DateTime.Now);
                            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DiaAtualEventos"));
                            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("HoraAtualEventos"));
                            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Eventos"));
                            MsgErro = "Nenhum evento para esse jogo";
                            MsgErroVisibility = true;
                        }
                    }
                }
                else
                {
                    // With an empty response, status is recalculated from the date alone, with S,
                    // M and A passed as null.
                    JogoDetalhe.Status = Util.BuscaStatusJogo(JogoDetalhe.Dt, default(int?), default(int?), null);
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Jogo"));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("JogoDetalhe"));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Eventos"));
                    MsgErro = "Nenhum evento para esse jogo";
                    MsgErroVisibility = true;
                }
                // Reached only without an exception. The catch clears the busy flag itself and
                // shows a load error instead of the no-events text.
                IsWorkingEventos = false;
            }
            catch (Exception)
            {
                IsWorkingEventos = false;
                MsgErro = "Erro ao carregar eventos do jogo";
                MsgErroVisibility = true;
            }
        }

        /// <summary>
        /// Carrega as escalações do jogo selecionado de forma assíncrona da API
        /// </summary>
        /// <param name="updating">Boleano para indicar que a tela atual veio das notificações</param>
        /// <param name="isOnline">Acesso a internet</param>
        /// <param name="jogo">Jogo de origem</param>
        /// <returns></returns>
        public async Task EscalacaoJogoAsync(bool updating, bool isOnline, JogoDetalhe jogo)
        {
            try
            {
                // All visibility flags are reset before the request, so a lineup error from an
                // earlier load is hidden while this one runs.
                IsWorkingEscalacao = true;
                MsgErroEscalacaoVisibility = false;
                EscalacaoVisibility = true;
                EsquemaTaticoVisibility = true;

                // Unlike EventosJogoAsync, the file name comes from Util.BuscaNomeArquivo.
                string nomeArquivo = Util.BuscaNomeArquivo(jogo);

                JogoDetalhesDataService serv = new JogoDetalhesDataService();

                var response = await serv.BuscaEscalacaoJogoOnlineAsync(nomeArquivo);
                if (!string.IsNullOrEmpty(response))
                {
                    // The lineups are read from a "lineups" array. A missing key or an empty array
                    // leads to the "unavailable" branch below.
                    JArray ary = (JArray)JObject.Parse(response)["lineups"];
                    if (ary != null && ary.Count > 0)
                    {
                        ObservableCollection<Lineups> lista = JsonConvert.DeserializeObject<ObservableCollection<Lineups>>(ary.ToString());
                        if (lista != null && lista.Count > 0)
                        {
                            EscalacaoLocal = new Lineups();
                            EscalacaoVisitante = new Lineups();

                            // Element 0 is taken as the home side and element 1 as the visitors,
                            // so the array must hold at least two entries. With only one entry the
                            // indexer throws, and the catch shows the load error.
                            EscalacaoLocal = lista[0];
                            EscalacaoVisitante = lista[1];

                            // The formation area is hidden only when neither side has a formation.
                            // If one side has one, it stays visible.
                            if (string.IsNullOrEmpty(EscalacaoLocal.Formation) && string.IsNullOrEmpty(EscalacaoVisitante.Formation))
                            {
                                EsquemaTaticoVisibility = false;
                            }

                            // Both sides need starters. The loop below reads exactly 11 per side,
                            // so a StartXI with fewer than 11 entries throws and ends in the
                            // catch.
                            if (EscalacaoLocal.StartXI.Count > 0 && EscalacaoVisitante.StartXI.Count > 0)
                            {
                                Titulares = new ObservableCollection<EscalacaoJogador>();
                                Reservas = new ObservableCollection<EscalacaoJogador>();
                                
                                // Row i pairs the i-th home starter with the i-th visiting
                                // starter, in the order the server sent them.
                                for (int i = 0; i < 11; i++)
                                {
                                    Player local = EscalacaoLocal.StartXI[i].Player;
                                    Player visitante = EscalacaoVisitante.StartXI[i].Player;

                                    EscalacaoJogador escalacao = new EscalacaoJogador();
                                    escalacao.NumberT1 = local.Number;
                                    escalacao.NameT1 = local.Name;
                                    escalacao.NumberT2 = visitante.Number;
                                    escalacao.NameT2 = visitante.Name;
                                    Titulares.Add(escalacao);
                                }

                                // Substitutes are listed only when both sides have at least one.
                                // Otherwise Reservas stays as the empty collection created above.
                                if (EscalacaoLocal.Substitutes.Count > 0 && EscalacaoVisitante.Substitutes.Count > 0)
                                {
                                    // Always builds 12 rows; a side with fewer substitutes leaves
                                    // its columns blank. For example, with 9 home and 12 visiting
                                    // substitutes, rows 9 to 11 hold only T2 data. Any substitutes
                                    // beyond 12 are not shown.
                                    for (int i = 0; i < 12; i++)
                                    {
                                        EscalacaoJogador escalacao = new EscalacaoJogador();
                                        if (i < EscalacaoLocal.Substitutes.Count)
                                        {
                                            Player local = EscalacaoLocal.Substitutes[i].Player;
                                            escalacao.NumberT1 = local.Number;
                                            escalacao.NameT1 = local.Name;
                                        }
                                        if (i < EscalacaoVisitante.Substitutes.Count)
                                        {
                                            Player visitante = EscalacaoVisitante.Substitutes[i].Player;
                                            escalacao.NumberT2 = visitante.Number;
                                            escalacao.NameT2 = visitante.Name;
                                        }
                                        Reservas.Add(escalacao);
                                    }
                                }

                                // Raised by hand after the collections are filled. The setters
                                // already fired when the empty collections were assigned and when
                                // EscalacaoLocal and EscalacaoVisitante were set.
                                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("EscalacaoLocal"));
                                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("EscalacaoVisitante"));
                                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Titulares"));
                                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Reservas"));
                            }
                            else
                            {
                                // All four "unavailable" branches set the same three values. Keep
                                // them the same if one changes.
                                EscalacaoVisibility = false;
                                MsgErroEscalacao = "Escalação indisponível";
                                MsgErroEscalacaoVisibility = true;
                            }
                        }
                        else
                        {
                            EscalacaoVisibility = false;
                            MsgErroEscalacao = "Escalação indisponível";
                            MsgErroEscalacaoVisibility = true;
                        }
                    }
                    else
                    {
                        EscalacaoVisibility = false;
                        MsgErroEscalacao = "Escalação indisponível";
                        MsgErroEscalacaoVisibility = true;
                    }
                }
                else
                {
                    EscalacaoVisibility = false;
                    MsgErroEscalacao = "Escalação indisponível";
                    MsgErroEscalacaoVisibility = true;
                }

                // The lineup timestamp is updated both on success and on "unavailable", but not
                // when an exception occurs.
                DiaAtualEscalacao = string.Format("{0:dd/MM}", DateTime.Now);
                HoraAtualEscalacao = string.Format("{0:HH:mm}", DateTime.Now);
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DiaAtualEscalacao"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("HoraAtualEscalacao"));

                IsWorkingEscalacao = false;
            }
            catch (Exception)
            {
                // Hides the lineup area and shows a load error that differs from the "unavailable"
                // text.
                IsWorkingEscalacao = false;
                EscalacaoVisibility = false;
                MsgErroEscalacao = "Erro ao carregar escalação do jogo";
                MsgErroEscalacaoVisibility = true;
            }
        }

        /// <summary>
        /// The refresh path: it rebuilds the detail object and then awaits details, events and
        /// lineup in that order. A numJogo of 1 selects the first leg and any other value the
        /// second; for example, 2 loads the J2 fields. Unlike LoadData, it does not reload the
        /// video.
        /// </summary>
        public async Task AtualizaDadosAsync(bool isOnline, Jogo jogo, int numJogo)
        {
            try
            {
                IsWorkingDetalhes = true;
                jogoDetalhe = new JogoDetalhe();
                if (numJogo == 1)
                {
                    CarregaJogoIda(jogo);
                }
                else
                {
                    CarregaJogoVolta(jogo);
                }
                // Awaiting in order means events and lineup start only after the JogoDetalhe
                // property points to the new object.
                await DetalhesJogoAsync(isOnline, jogoDetalhe);
                await EventosJogoAsync(false, isOnline, jogoDetalhe);
                await EscalacaoJogoAsync(false, isOnline, jogoDetalhe);
                IsWorkingDetalhes = false;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Fetches alert data from UtilDataService. An empty response, or any failure, leaves the
        /// alert properties as they were.
        /// </summary>
        public async Task BuscaDadosMensagemAlerta()
        {
            try
            {
                // Request API
                UtilDataService serv = new UtilDataService();
                var response = await serv.BuscaMensagensAlertasOnlineAsync();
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
                // Only the "alertJogo" object is read. If it is missing, the alert properties are
                // left unchanged.
                var alertJogoObj = obj["alertJogo"];
                if (alertJogoObj != null)
                {
                    // The assignments run in order, so if a cast fails part way, the values set
                    // before it remain. A missing "visible" throws before anything is changed.
                    VisibilityMensagemJogo = (bool)alertJogoObj["visible"];
                    MensagemJogo = (string)alertJogoObj["mensagem"];
                    LinkJogo = (string)alertJogoObj["link"];
                    CorMensagemJogo = (string)alertJogoObj["corFonte"];
                    CorBackgroundMensagemJogo = (string)alertJogoObj["corBackground"];
                }
            }
            catch (Exception err)
            {

            }
        }

        #region Propriedades

        /// <summary>
        /// The setter raises the event only when the whole object is replaced. Changes to its
        /// members need the explicit raise used in EventosJogoAsync.
        /// </summary>
        public JogoDetalhe JogoDetalhe
        {
            get
            {
                return _jogoDetalhe;
            }
            set
            {
                _jogoDetalhe = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("JogoDetalhe"));
            }
        }

        /// <summary>
        /// Holds the whole list returned for the match, although CarregaVideo uses only its first
        /// item.
        /// </summary>
        public ObservableCollection<Video> Videos
        {
            get
            {
                return _videos;
            }
            set
            {
                _videos = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Videos"));
            }
        }

        /// <summary>
        /// Set only when the first video has an id. When this is set, VideoUrlExt stays null.
        /// </summary>
        public string VideoIdYoutube
        {
            get
            {
                return _videoIdYoutube;
            }
            set
            {
                _videoIdYoutube = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("VideoIdYoutube"));
            }
        }

        /// <summary>
        /// Set only when the first video has no YouTube id but has an external URL.
        /// </summary>
        public string VideoUrlExt
        {
            get
            {
                return _videoUrlExt;
            }
            set
            {
                _videoUrlExt = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("VideoUrlExt"));
            }
        }

        public bool VideoVisibility
        {
            get
            {
                return _videoVisibility;
            }
            set
            {
                _videoVisibility = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("VideoVisibility"));
            }
        }

        /// <summary>
        /// Each item fills either its T1 or its T2 properties, depending on which side the event
        /// belongs to.
        /// </summary>
        public ObservableCollection<Evento> Eventos
        {
            get
            {
                return _eventos;
            }
            set
            {
                _eventos = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Eventos"));
            }
        }

        public Lineups EscalacaoLocal
        {
            get
            {
                return _escalacaoLocal;
            }
            set
            {
                _escalacaoLocal = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("EscalacaoLocal"));
            }
        }

        public Lineups EscalacaoVisitante
        {
            get
            {
                return _escalacaoVisitante;
            }
            set
            {
                _escalacaoVisitante = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("EscalacaoVisitante"));
            }
        }

        /// <summary>
        /// Eleven rows, each holding one home starter and one visiting starter.
        /// </summary>
        public ObservableCollection<EscalacaoJogador> Titulares
        {
            get
            {
                return _titulares;
            }
            set
            {
                _titulares = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Titulares"));
            }
        }

        /// <summary>
        /// Twelve rows whenever both sides list substitutes; otherwise empty.
        /// </summary>
        public ObservableCollection<EscalacaoJogador> Reservas
        {
            get
            {
                return _reservas;
            }
            set
            {
                _reservas = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Reservas"));
            }
        }

        public string MsgErro
        {
            get
            {
                return _msgErro;
            }
            set
            {
                _msgErro = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MsgErro"));
            }
        }

        /// <summary>
        /// Controls the error for the events section only. The lineup section uses MsgErroEscalacao
        /// and MsgErroEscalacaoVisibility.
        /// </summary>
        public bool MsgErroVisibility
        {
            get
            {
                return _msgErroVisibility;
            }
            set
            {
                _msgErroVisibility = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MsgErroVisibility"));
            }
        }

        public string MsgErroEscalacao
        {
            get
            {
                return _msgErroEscalacao;
            }
            set
            {
                _msgErroEscalacao = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MsgErroEscalacao"));
            }
        }

        public bool MsgErroEscalacaoVisibility
        {
            get
            {
                return _msgErroEscalacaoVisibility;
            }
            set
            {
                _msgErroEscalacaoVisibility = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MsgErroEscalacaoVisibility"));
            }
        }
        /// <summary>
        /// Set true at the start of each lineup load and false on any "unavailable" result or
        /// error.
        /// </summary>
        public bool EscalacaoVisibility
        {
            get
            {
                return _escalacaoVisibility;
            }
            set
            {
                _escalacaoVisibility = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("EscalacaoVisibility"));
            }
        }

        /// <summary>
        /// Cleared only when both lineups lack a formation.
        /// </summary>
        public bool EsquemaTaticoVisibility
        {
            get
            {
                return _esquemaTaticoVisibility;
            }
            set
            {
                _esquemaTaticoVisibility = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("EsquemaTaticoVisibility"));
            }
        }

        /// <summary>
        /// Each section has its own busy flag, so the spinners for details, events and lineup can
        /// show separately.
        /// </summary>
        public bool IsWorkingDetalhes
        {
            get
            {
                return _isWorkingDetalhes;
            }
            set
            {
                _isWorkingDetalhes = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsWorkingDetalhes"));
            }
        }

        public bool IsWorkingEventos
        {
            get
            {
                return _isWorkingEventos;
            }
            set
            {
                _isWorkingEventos = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsWorkingEventos"));
            }
        }

        public bool IsWorkingEscalacao
        {
            get
            {
                return _isWorkingEscalacao;
            }
            set
            {
                _isWorkingEscalacao = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsWorkingEscalacao"));
            }
        }

        public string DiaAtualDetalhes
        {
            get
            {
                return _diaAtualDetalhes;
            }
            set
            {
                _diaAtualDetalhes = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DiaAtualDetalhes"));
            }
        }

        /// <summary>
        /// Set by EventosJogoAsync as two-digit day and month.
        /// </summary>
        public string DiaAtualEventos
        {
            get
            {
                return _diaAtualEventos;
            }
            set
            {
                _diaAtualEventos = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DiaAtualEventos"));
            }
        }

        /// <summary>
        /// Set by EscalacaoJogoAsync whether or not a lineup was found.
        /// </summary>
        public string DiaAtualEscalacao
        {
            get
            {
                return _diaAtualEscalacao;
            }
            set
            {
                _diaAtualEscalacao = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DiaAtualEscalacao"));
            }
        }

        public string HoraAtualDetalhes
        {
            get
            {
                return _horaAtualDetalhes;
            }
            set
            {
                _horaAtualDetalhes = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("HoraAtualDetalhes"));
            }
        }

        /// <summary>
        /// Uses the 24-hour "HH:mm" format.
        /// </summary>
        public string HoraAtualEventos
        {
            get
            {
                return _horaAtualEventos;
            }
            set
            {
                _horaAtualEventos = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("HoraAtualEventos"));
            }
        }

        public string HoraAtualEscalacao
        {
            get
            {
                return _horaAtualEscalacao;
            }
            set
            {
                _horaAtualEscalacao = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("HoraAtualEscalacao"));
            }
        }

        /// <summary>
        /// Filled from the "visible" key of "alertJogo"; its value is cast directly to bool.
        /// </summary>
        public bool VisibilityMensagemJogo
        {
            get
            {
                return _visibilityMensagemJogo;
            }
            set
            {
                _visibilityMensagemJogo = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("VisibilityMensagemJogo"));
            }
        }

        public string MensagemJogo
        {
            get
            {
                return _mensagemJogo;
            }
            set
            {
                _mensagemJogo = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MensagemJogo"));
            }
        }

        /// <summary>
        /// Read from the "link" key of "alertJogo" as a string.
        /// </summary>
        public string LinkJogo
        {
            get
            {
                return _linkJogo;
            }
            set
            {
                _linkJogo = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LinkJogo"));
            }
        }

        public string CorMensagemJogo
        {
            get
            {
                return _corMensagemJogo;
            }
            set
            {
                _corMensagemJogo = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CorMensagemJogo"));
            }
        }

        /// <summary>
        /// Read from the "corBackground" key; the color is used in whatever form the server sends
        /// it.
        /// </summary>
        public string CorBackgroundMensagemJogo
        {
            get
            {
                return _corBackgroundMensagemJogo;
            }
            set
            {
                _corBackgroundMensagemJogo = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CorBackgroundMensagemJogo"));
            }
        }
        #endregion
    }
}
