/*
 * Keeps one persistent object that registers the device with a tracking server, reports sessions,
 * and forwards events to Firebase, Facebook, MoPub consent and Google Analytics. Awake builds a
 * user-agent string from Android device info, then asks for the advertising ID and calls
 * RegisterUser once it is known. A device without a stored audience id is registered only after
 * the Facebook deferred-link check started in Start has finished. The returned id is saved and
 * reused on later launches, which report a session instead of registering. PlayerPrefs carries
 * state between launches: audience id, cc value, consent flag and retention timestamps.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using Firebase.Messaging;
using Firebase.Analytics;
using Facebook.Unity;
using SimpleJSON;


public class Analytics : MonoBehaviour
{
    /// <summary>
    /// Set in Awake by the first instance; any later copy destroys its own GameObject, so this
    /// keeps pointing at the surviving object, which is marked DontDestroyOnLoad.
    /// </summary>
    public static Analytics instance = null;
    public static Analytics Instance
    {
        get { return instance; }
    }
	public string game;
    /// <summary>
    /// Loaded from PlayerPrefs in Awake or filled by ProcessResult; stays empty until the server
    /// has answered once, which RegisterFCM checks before subscribing.
    /// </summary>
    private string audienceid = string.Empty;
    public bool firstOpenEver;
    private bool fcm_requested;
    private bool uploadingData;
    private string adwords_user_agent;
	private string idfa = "0000-00000-00000-00000"; // dummy advertising ID
	private bool idfa_limitad;
    private string install_date = string.Empty;
    [HideInInspector] public GoogleAnalyticsV4 googleAnalytics;
    public GoogleAnalyticsV4 ga_Prefab;
    /// <summary>
    /// The five dictionaries share the same fourteen keys, which are exactly the codes
    /// SetGDPRLanguage can produce, so lookups in ShowGDPRConsent find an entry for any language it
    /// picks.
    /// </summary>
    public Dictionary<string, string> welcome = new Dictionary<string, string>(){
                {"EN", "Welcome!" },
                {"FR", "Bienvenue!" },
                {"DE", "Herzlich willkommen!" },
                {"ES", "¡Bienvenido!" },
                {"IT", "Benvenuto!" },
			{"NL", "Welkom!" },
                {"PT", "Bem vinda!" },
                {"PL", "Witamy!" },
                {"GR", "Καλώς ορίσατε!" },
                {"HU", "Üdvözöljük!" },
                {"BG", "Добре дошли!" },
                {"RO", "Bine ati venit!" },
                {"CZ", "Vítejte!" },
                {"CR", "Dobrodošli!" }
	};
	public Dictionary<string, string> tocontinueplaying = new Dictionary<string, string>(){
		{"EN", "To continue playing, you need to confirm that you agree to our Terms of Service and have read our Privacy Policy" },
                {"FR", "Pour continuer à jouer, vous devez confirmer que vous acceptez nos conditions d'utilisation et que vous avez lu notre politique de confidentialité" },
                {"DE", "Um weiter spielen zu können, müssen Sie bestätigen, dass Sie unseren Nutzungsbedingungen zustimmen und unsere Datenschutzrichtlinie gelesen haben" },
                {"ES", "Para continuar jugando, debe confirmar que acepta nuestros Términos de Servicio y que ha leído nuestra Política de Privacidad." },
                {"IT", "Per continuare a giocare, è necessario confermare l'accettazione dei nostri Termini di servizio e aver letto la nostra Informativa sulla privacy" },
			{"NL", "Om door te spelen, moet je bevestigen dat je akkoord gaat met onze Servicevoorwaarden en ons Privacybeleid hebt gelezen" },
			{"PT", "Para continuar jogando, você precisa confirmar que concorda com nossos Termos de Serviço e leu nossa Política de Privacidade."},
                {"PL", "Aby kontynuować grę, musisz potwierdzić, że akceptujesz nasze Warunki korzystania z usługi i zapoznasz się z naszą Polityką prywatności"},
                {"GR", "Για να συνεχίσετε να παίζετε, πρέπει να επιβεβαιώσετε ότι συμφωνείτε με τους Όρους Παροχής Υπηρεσιών και να διαβάσετε την Πολιτική Προστασίας Προσωπικών Δεδομένων"},
                {"HU", "A játék folytatásához meg kell erősítenie, hogy elfogadja az Általános Szerződési Feltételeinket, és elolvasta adatvédelmi szabályzatunkat"},
                {"BG", "За да продължите да играете, трябва да потвърдите, че сте съгласни с Общите ни условия и сте прочели нашата Декларация за поверителност"},
                {"RO", "Pentru a continua să jucați, trebuie să confirmați că sunteți de acord cu Termenii și condițiile și că ați citit Politica noastră de confidențialitate"},
                {"CZ", "Chcete-li pokračovat v přehrávání, musíte potvrdit souhlas s našimi smluvními podmínkami a přečíst si naše zásady ochrany osobních údajů"},
                {"CR", "Da biste nastavili reprodukciju, morate potvrditi prihvaćanje naših Uvjeta pružanja usluge i pročitajte naše Pravila o privatnosti"}
	};
	public Dictionary<string, string> accept = new Dictionary<string, string>() {
		{"EN", "Accept" },
                {"FR", "Accepter" },
                {"DE", "Akzeptieren" },
                {"ES", "Aceptar" },
                {"IT", "Accetta" },
			{"NL", "Accepteren" },
			{"PT", "Aceitar" },
                {"PL", "Akceptuj"},
                {"GR", "Αποδοχή"},
                {"HU", "Elfogadás"},
                {"BG", "Приемане"},
                {"RO", "Acceptați"},
                {"CZ", "Přijmout"},
                {"CR", "Prihvati"}
	};
	public Dictionary<string, string> termsofservice = new Dictionary<string, string>() {
		{"EN", "Terms of Service" },
                {"FR", "Conditions d'utilisation" },
                {"DE", "Nutzungsbedingungen" },
                {"ES", "Términos de servicio" },
                {"IT", "Termini di servizio" },
			{"NL", "Servicevoorwaarden" },
			{"PT", "Termos de serviço" },
                {"PL", "Warunki usługi"},
                {"GR", "Όροι χρήσης"},
                {"HU", "Szolgáltatás feltételei"},
                {"BG", "Условия за ползване"},
                {"RO", "Termenii serviciului"},
                {"CZ", "Smluvní podmínky"},
                {"CR", "Uvjeti pružanja usluge"}
	};
	public Dictionary<string, string> privacypolicy = new Dictionary<string, string>() {
		{"EN", "Privacy Policy" },
                {"FR", "Politique de confidentialité" },
                {"DE", "Datenschutz-Bestimmungen" },
                {"ES", "Política de privacidad" },
                {"IT", "Politica sulla riservatezza" },
			{"NL", "Privacybeleid" },
			{"PT", "Política de Privacidade" },
                {"PL", "Polityka prywatności"},
                {"GR", "Πολιτική Απορρήτου"},
                {"HU", "Adatvédelmi irányelvek"},
                {"BG", "Правила за поверителност"},
                {"RO", "Politica de confidentialitate"},
                {"CZ", "Zásady ochrany osobních údajů"},
                {"CR", "Pravila o privatnosti"}
	};
	public string GDPR_language = "EN";
	public GameObject GDPRcanvasPrefab;
	private GameObject GDPRcanvas;
    /// <summary>
    /// Set at the end of DeepLinkCallback whether or not a link was found; RegisteringUser waits on
    /// it so the registration request carries the Facebook install flag and link.
    /// </summary>
    private bool hasCheckedFBDeferredLink = false;
    private bool isFBinstall;
    private string fb_deferred_link = string.Empty;
    private AndroidJavaClass androidInfos;

    void Awake()
    {
        // Singleton guard: a second Analytics removes itself before any registration work runs.
        if (instance != null && instance != this)
        {
            Destroy (this.gameObject);
            return;
        }

        adwords_user_agent = UnityEngine.Application.identifier + "/" + UnityEngine.Application.version;
        androidInfos = new AndroidJavaClass("games.loop.androidinfos.GetAndroidInfos");
        // The result has the form identifier/version (Android os_version; locale; device; build),
        // with each part supplied by the Java helper.
        adwords_user_agent += " (Android " + androidInfos.CallStatic<string>("os_version") + "; " + androidInfos.CallStatic<string>("locale") + "; " + androidInfos.CallStatic<string>("device") + "; " + androidInfos.CallStatic<string>("build")  + ")";

        // The locale sits between "; " separators in that string, so these tests pick out Malay
        // locales for Brunei, Malaysia and Singapore and store Malay as the game language.
        if (adwords_user_agent.Contains ("; ms_BN;") || adwords_user_agent.Contains ("; ms_MY;") || adwords_user_agent.Contains ("; ms_SG;")) {
            PlayerPrefs.SetString("language", "Malay");
        }

        instance = this;
        // Third dot-separated segment of the application identifier, lowercased; an identifier
        // with fewer than three segments makes this index throw.
        game = Application.identifier.Split('.')[2].ToLower();
        SetInstallDate();
        SetGDPRLanguage();
        if (PlayerPrefs.HasKey("audienceid")) {
                audienceid = PlayerPrefs.GetString("audienceid");
        }
		// RequestAdvertisingIdentifierAsync returns false when the platform cannot supply an ID,
		// and registration then runs at once; otherwise it runs from the callback after idfa and
		// the limit-ad flag are filled.
		if (!Application.RequestAdvertisingIdentifierAsync((advertisingId, trackingEnabled, error) => {
			idfa = advertisingId;
			idfa_limitad = !trackingEnabled;
            RegisterUser();
		})) {
            RegisterUser ();
		}
        InitiateSoomla();
        DontDestroyOnLoad(this.gameObject);
    }

    private void InitiateSoomla() {
        string soomlaKey = "YOUR_SOOMLA_TRACEBACK_KEY";
        Soomla.Traceback.SoomlaTraceback.Initialize(soomlaKey);
    }

    void Start() {
        // The deferred-link fetch starts only after Facebook initializes; its callback releases
        // the wait in RegisteringUser.
        FB.Init(delegate() {
            FB.ActivateApp();
            FB.Mobile.FetchDeferredAppLinkData(DeepLinkCallback);
        });
        StartCoroutine(InitializePlugins());
        StartCoroutine(SetRetentionInfo());
        // Covers a stored audience id without the flag; ProcessResult sets both together for new
        // users, so the id reaches Firebase once per install.
        if (!PlayerPrefs.HasKey("firebase_uid_set") && PlayerPrefs.HasKey("audienceid")) {
            FirebaseAnalytics.SetUserId (audienceid);
            PlayerPrefs.SetInt("firebase_uid_set", 1);
        }
    }

    private void DeepLinkCallback(IAppLinkResult result) {
        // Only a JSON object with target_url counts as a Facebook install; any other result just
        // marks the check done.
        var json = JSON.Parse(result.RawResult);
        if (!json.IsNull && json.IsObject && json["target_url"] != null) {
            isFBinstall = true;
            string del = "nordavia://apitrack?id=";
            // Substring drops the first del.Length characters whether or not they match del; a
            // target shorter than del throws, and the whole URL is escaped instead.
            try {
                fb_deferred_link = WWW.EscapeURL(json["target_url"].Value.Substring(del.Length));
            } catch {
                fb_deferred_link = WWW.EscapeURL(json["target_url"].Value);
            }
            FirebaseAnalytics.LogEvent("FB_install", "link", fb_deferred_link);
        }
        hasCheckedFBDeferredLink = true;
    }

    private void SetInstallDate() {
        firstOpenEver = false;
        string todaydate = System.DateTime.UtcNow.ToString("yyyy-MM-dd");
        // Only the first run writes the key, so firstOpenEver is true for that run alone and later
        // runs keep the first stored date.
        if (!PlayerPrefs.HasKey("install_date")) {
            PlayerPrefs.SetString("install_date", todaydate);
            firstOpenEver = true;
        }
    }

	private void SetGDPRLanguage() {
		// Any system language not listed below falls back to EN.
		GDPR_language = "EN";
		if (Application.systemLanguage == SystemLanguage.French)
		{
			GDPR_language = "FR";
		}
		else if (Application.systemLanguage == SystemLanguage.German)
		{
			GDPR_language = "DE";
		}
		else if (Application.systemLanguage == SystemLanguage.Spanish)
		{
			GDPR_language = "ES";
		}
		else if (Application.systemLanguage == SystemLanguage.Italian)
		{
			GDPR_language = "IT";
		}
		else if (Application.systemLanguage == SystemLanguage.Dutch)
		{
			GDPR_language = "NL";
		}
		else if (Application.systemLanguage == SystemLanguage.Portuguese)
		{
			GDPR_language = "PT";
		}
        else if (Application.systemLanguage == SystemLanguage.Polish)
        {
            GDPR_language = "PL";
        }
        else if (Application.systemLanguage == SystemLanguage.Greek)
        {
            GDPR_language = "GR";
        }
        else if (Application.systemLanguage == SystemLanguage.Hungarian)
        {
            GDPR_language = "HU";
        }
        else if (Application.systemLanguage == SystemLanguage.Bulgarian)
        {
            GDPR_language = "BG";
        }
        else if (Application.systemLanguage == SystemLanguage.Romanian)
        {
            GDPR_language = "RO";
        }
        else if (Application.systemLanguage == SystemLanguage.Czech)
        {
            GDPR_language = "CZ";
        }
        else if (Application.systemLanguage == SystemLanguage.SerboCroatian)
        {
            GDPR_language = "CR";
        }
	}


	private void RegisterUser() {
        // A stored id means the device was registered on an earlier run, so only the Java helper
        // is updated and a session is reported.
        if (PlayerPrefs.HasKey("audienceid")) {
            SetLoopData();
            StartSession();
        } else {
            StartCoroutine(RegisteringUser());
        }
	}

    /// <summary>
    /// Passes audience id, game, version, escaped user agent, advertising ID and the limit-ad flag
    /// as "1" or "0" to the Java helper.
    /// </summary>
    private void SetLoopData() {
        androidInfos.CallStatic("SetLoopData", new object[] {audienceid, game, Application.version, WWW.EscapeURL(adwords_user_agent), idfa, (idfa_limitad ? "1" : "0")});
    }

    private IEnumerator RegisteringUser() {
        // Polls once per frame until DeepLinkCallback has run; if Facebook never calls back,
        // registration never starts.
        while (!hasCheckedFBDeferredLink) {
            yield return null;
        }
        string url = "https://track.studio.example/audience/newuser.php" + "?g=" + game + "&v=" + UnityEngine.Application.version + "&idfa=" + idfa + "&l=" + (idfa_limitad ? "1" : "0") + "&ua=" + WWW.EscapeURL(adwords_user_agent) + "&fb=" + (isFBinstall ? "1" : "0") + "&fblink=" + fb_deferred_link;
        WWW www = new WWW (url);
        yield return www;
        if (string.IsNullOrEmpty (www.error) && !string.IsNullOrEmpty (www.text)) {
            ProcessResult (www.text);
        } else {
            // Retries the whole registration after 20 seconds, repeating for as long as the
            // request fails or returns empty text.
            Invoke("RegisterUser", 20);
        }
    }

    private void ProcessResult (string str) {
        var jsonAPI = JSON.Parse(str);
        // Anything but a JSON object is ignored without retry, leaving the device unregistered
        // until the next launch calls RegisterUser again.
        if (jsonAPI.IsNull || !jsonAPI.IsObject) return;
        if (jsonAPI ["id"] != null) {
            audienceid = jsonAPI ["id"].Value;
            // Saving the id makes later launches go through SetLoopData and StartSession instead
            // of registering again.
            PlayerPrefs.SetString ("audienceid", audienceid);
            SetLoopData();
            FirebaseAnalytics.SetUserId (audienceid);
            PlayerPrefs.SetInt("firebase_uid_set", 1);
        }
        if (jsonAPI ["cc"] != null) {
            PlayerPrefs.SetString ("audiencecc", jsonAPI ["cc"].Value);
        }
    }

	void StartSession() {
		StartCoroutine(StartingSession());
	}
	
	IEnumerator StartingSession()
	{
		string url = "https://track.studio.example/audience/newsession.php" + "?g=" + game + "&v=" + UnityEngine.Application.version + "&u=" + PlayerPrefs.GetString("audienceid");
		// A cc stored by registration or an earlier session is sent back, and the response may
		// replace it.
		if (PlayerPrefs.HasKey ("audiencecc")) {
				url = url + "&cc=" + PlayerPrefs.GetString ("audiencecc");
		}
		WWW www = new WWW (url);
		yield return www;
        // A failed session request is dropped with no retry.
        if (string.IsNullOrEmpty (www.error) && !string.IsNullOrEmpty (www.text)) {
            var jsonAPI = JSON.Parse(www.text);
            if (jsonAPI ["cc"] != null) {
                PlayerPrefs.SetString ("audiencecc", jsonAPI ["cc"].Value);
            }
        }
	}

	public void CheckGDPR() {
        // Nothing is shown unless MoPub says a dialog is needed and consent is not already given
        // there; a saved local acceptance is replayed to MoPub instead of showing the dialog
        // again.
        if (!MoPubAndroid.ShouldShowConsentDialog) {
            return;
        }
        if (MoPubAndroid.CurrentConsentStatus == MoPubBase.Consent.Status.Consented) {
            return;
        }
        if (PlayerPrefs.HasKey ("gdprconsent") && PlayerPrefs.GetInt ("gdprconsent") == 1) {
            MoPubAndroid.PartnerApi.GrantConsent ();
        } else {
            ShowGDPRConsent ();
        }
	}

	private void ShowGDPRConsent() {
		GDPRcanvas = Instantiate (GDPRcanvasPrefab);
		// Text and Button indices follow hierarchy order, including inactive children because of
		// the true argument, so the prefab needs at least five Text and three Button components.
		Text[] texts = GDPRcanvas.GetComponentsInChildren<Text> (true);
		texts [0].text = welcome [GDPR_language];
		texts [1].text = tocontinueplaying [GDPR_language];
		texts [2].text = termsofservice [GDPR_language];
		texts [3].text = privacypolicy [GDPR_language];
        texts [4].text = accept [GDPR_language];
        // For GR, BG and RO all five texts switch to the built-in Arial font.
        if (instance.GDPR_language == "GR" || instance.GDPR_language == "BG" || instance.GDPR_language == "RO") {
    		for (int i = 0; i < 5; i++) {
                texts [i].font = Resources.GetBuiltinResource (typeof(Font), "Arial.ttf") as Font;
    		}
        }
		Button[] buttons = GDPRcanvas.GetComponentsInChildren<Button> (true);
		// GetComponentInChildren also checks the object itself, so each call returns that same
		// button.
		buttons [0].GetComponentInChildren<Button> ().onClick.AddListener (() => {VisitEula();}); 
		buttons [1].GetComponentInChildren<Button> ().onClick.AddListener (() => {VisitPrivacyPolicy();}); 
		buttons [2].GetComponentInChildren<Button> ().onClick.AddListener (() => {AcceptGDPRConsent();}); 
	}

	public void AcceptGDPRConsent() {
		Destroy (GDPRcanvas);
		// Stored so CheckGDPR grants consent directly on later runs without the dialog.
		PlayerPrefs.SetInt ("gdprconsent", 1);
		MoPubAndroid.PartnerApi.GrantConsent ();
	}

	public void VisitPrivacyPolicy() {
		UnityEngine.Application.OpenURL("https://studio.example/privacy.php");
	}

	public void VisitEula() {
		UnityEngine.Application.OpenURL("https://studio.example/eula.php");
	}


	public IEnumerator InitializePlugins () {
        // The login event is logged 2 seconds after Start and AppLovin is initialized 22 seconds
        // after.
        yield return new WaitForSeconds (2);
        FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventLogin);
        yield return new WaitForSeconds (20);
        AppLovin.InitializeSdk ();
    }

    private IEnumerator SetRetentionInfo () {
        yield return new WaitForSeconds (4);
        // While the first tutorial is shown, the current local time is saved, and resaved on each
        // such launch; later launches measure elapsed days from it.
        bool firstLaunch = StaticData.showFirstTuto;
        if (firstLaunch) {
            PlayerPrefs.SetString("new", DateTime.Now.ToString("HH:mm:ss dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
        } else {
            if (!PlayerPrefs.HasKey("new")) {
                yield break;
            }
            // A stored value of "0" switches retention logging off.
            if (PlayerPrefs.GetString("new") == "0") {
                yield break;
            }
            DateTime firstDate = DateTime.ParseExact(PlayerPrefs.GetString("new"), "HH:mm:ss dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            // Days 3 to 7: each threshold passed logs one event and its D key blocks a repeat;
            // e.g. 5.2 days since the saved time logs D3, D4 and D5 on one check, then D6 and D7
            // on later launches once reached.
            for (int i = 3; i < 8; i++) {
                if ((DateTime.Now - firstDate).TotalDays >= i && !PlayerPrefs.HasKey("D" + i)) {
                    string key = "D" + i;
                    PlayerPrefs.SetInt(key, 0);
                    FirebaseAnalytics.LogEvent(key, "reached", 0d);
                }
            }
        }
    }

	public void RegisterFCM() {
		// Subscribes once, only after an audience id exists and at least 20 seconds after startup;
		// earlier calls just return and must be made again.
		if (string.IsNullOrEmpty(audienceid) || fcm_requested || Time.realtimeSinceStartup < 20 ) {
			return;
		}
		fcm_requested = true;
        FirebaseMessaging.TokenReceived += OnTokenReceived;
	}

    private void OnTokenReceived(object sender, TokenReceivedEventArgs token) {
        StartCoroutine(SendFCMToken(token.Token));
    }

	IEnumerator SendFCMToken(string token) {
		// Local offset in whole hours: UTC+5:30 gives 330 minutes, 5.5, which RoundToInt rounds to
		// 6; UTC-3 gives -3.
		string timezone = Mathf.RoundToInt((float)(System.DateTime.Now - System.DateTime.UtcNow).TotalMinutes/60).ToString();
		string locale = "EN";
		// Maps the stored game language name to a code; names without a case, including the Malay
		// set in Awake, keep EN.
		if (PlayerPrefs.HasKey("language")) {
			switch (PlayerPrefs.GetString("language")) {
				case "French" : 
					locale = "FR";
					break;
				case "German" : 
					locale = "DE";
					break;
				case "Spanish" : 
					locale = "ES";
					break;
				case "Italian" : 
					locale = "IT";
					break;
				case "Portuguese" : 
					locale = "PT";
					break;
				case "Russian" : 
					locale = "RU";
					break;
				case "Korean" : 
					locale = "KR";
					break;
				case "Japanese" : 
					locale = "JP";
					break;
				case "Chinese" : 
				case "ChineseSimplified" : 
				case "ChineseTraditional" : 
					locale = "CN";
					break;
				case "Turkish" : 
					locale = "TR";
					break;
				case "Polish" : 
					locale = "PL";
					break;
                case "Thai" : 
                    locale = "TH";
                    break;
                case "Indonesian" : 
                    locale = "ID";
                    break;
                case "Hungarian" : 
                    locale = "HU";
                    break;
                case "Bulgarian" : 
                    locale = "BG";
                    break;
                case "Romanian" : 
                    locale = "RO";
                    break;
                case "Czech" : 
                    locale = "CZ";
                    break;
                case "Greek" : 
                    locale = "GR";
                    break;
                case "Vietnamese" : 
                    locale = "VN";
                    break;
                case "SerboCroatian" : 
                    locale = "CR";
                    break;
            }
        }
		string url = "https://track.studio.example/audience/fcm.php" + "?t=" + token + "&tz=" + timezone + "&l=" + locale + "&u=" + audienceid;
        WWW www = new WWW (url);
        // The response is not read.
        yield return www;
    }

    public void GA(string page, string category = "", string action = "", int amount = 0) {
        // Reuses the existing Google Analytics object or builds one from the prefab, with its
        // version set before instantiation so the new copy carries it.
        googleAnalytics = GoogleAnalyticsV4.getInstance();
        if (googleAnalytics == null) {
            ga_Prefab.bundleVersion = Application.version;
            googleAnalytics = Instantiate(ga_Prefab, Vector3.zero, Quaternion.identity);
        }
        // An empty category logs a screen view for page; otherwise all four arguments go to an
        // event.
        if (category == String.Empty) {
            googleAnalytics.LogScreen(page);
        } else {
            googleAnalytics.LogEvent(page, category, action, amount);
        }
    }
}
