#pragma warning disable 1591

namespace CopaDoBrasil.Droid {
	
	
	/// <summary>
	/// Fornece acesso a todos os recursos em nosso aplicativo.
	///  Inclui designações que não devem ser alteradas
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public class Id {
			
			// aapt resource value: 0x7f090000
			public const int action_share = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int action_update = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int actionAtualizaDados = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int actionAvaliarApp = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int actionRemoverAnuncios = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int actionSettings = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int actionSobre = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int adView = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int adViewMatch = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int banner_web_view = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int bannerWebView = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int btnJogoIda = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int btnJogoVolta = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int cdvDalteto = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int cdvFacebook = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int cdvFeedback = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int cdvInstagram = 2131296272;
			
			// aapt resource value: 0x7f090011
			public const int cdvLinkVideoStreaming = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int cdvMeuTime = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int cdvOutrosApps = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int cdvRate = 2131296276;
			
			// aapt resource value: 0x7f090015
			public const int cdvShare = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int cdvTwitter = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int ivEscudoMeuTime = 2131296279;
			
			// aapt resource value: 0x7f090018
			public const int ivEscudoTime = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int ivSetaDireita = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int ivSetaEsquerda = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int llBtnTabsResult = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int llMensagemAlerta = 2131296284;
			
			// aapt resource value: 0x7f09001d
			public const int lvEscolhaTime = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public const int lvJogos = 2131296286;
			
			// aapt resource value: 0x7f09001f
			public const int lvNoticias = 2131296287;
			
			// aapt resource value: 0x7f090020
			public const int pbSettings = 2131296288;
			
			// aapt resource value: 0x7f090021
			public const int swtAlertaGeral = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int swtAlertaGeralMeuTime = 2131296290;
			
			// aapt resource value: 0x7f090023
			public const int swtAlertaGol = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int tabs = 2131296292;
			
			// aapt resource value: 0x7f090025
			public const int timeList = 2131296293;
			
			// aapt resource value: 0x7f090026
			public const int toolbar = 2131296294;
			
			// aapt resource value: 0x7f090027
			public const int toolbar_times = 2131296295;
			
			// aapt resource value: 0x7f090028
			public const int toolbarSettings = 2131296296;
			
			// aapt resource value: 0x7f090029
			public const int toolbarSobre = 2131296297;
			
			// aapt resource value: 0x7f09002a
			public const int tvLinkDalteto = 2131296298;
			
			// aapt resource value: 0x7f09002b
			public const int tvMeuTime = 2131296299;
			
			// aapt resource value: 0x7f09002c
			public const int tvNomeTime = 2131296300;
			
			// aapt resource value: 0x7f09002d
			public const int txtMensagemAlerta = 2131296301;
			
			// aapt resource value: 0x7f09002e
			public const int viewpager = 2131296302;
			
			// aapt resource value: 0x7f09002f
			public const int viewPager1 = 2131296303;
			
			// aapt resource value: 0x7f090030
			public const int webView = 2131296304;
			
			// aapt resource value: 0x7f090031
			public const int webViewBanner = 2131296305;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f0a0000
			public const int activity_jogo = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int artilheiro_item = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int artilheiros_fragment = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int dialog_escolha_time = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int escalacao_item = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int evento_item = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int jogo_escalacao = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int jogo_eventos = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int jogo_item = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int jogos_fragment = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int lista_time_item = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int MainView = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int noticia_item = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int noticia_row = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int noticias_fragment = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int Settings = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int Sobre = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int SplashScreen = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int time_item = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int times_fragment = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int TimeView = 2131361812;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f0b0000
			public const int menu_main = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int top_menu = 2131427329;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
	}
}
