using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using System.IO;
using System.Xml.Serialization;
using System.Text;
using BrisaFen;

namespace MDeposDoc
{
	/// <summary>
	/// Класс, описывающий настройки приложения
	/// </summary>
	public class MDeposVocs
	{
		#region инициализация
		/// <summary>
		/// конструктор
		/// </summary>
		public MDeposVocs()
		{
			// If the Elroro library cannot be created, the property stays null. CheckElroro
			// reports this only when UseElroro is on.
			try
			{
				Elroro = new BrisaFen.Elroro();
			}
			catch { }
		}
		#endregion

		#region Свойства
		#region Elroro
		/// <summary>
		/// есть ли проблемы с валидатой
		/// </summary>
		public string CheckElroro()
		{
			// An empty string means no problem, and callers can show any non-empty result as the
			// message.
			if (UseElroro && Elroro == null)
				return "В настройках включено использование валидаты, но последняя не обнаружена в системе";
			return "";
		}
		/// <summary>
		/// ElroroObject
		/// </summary>
		[XmlIgnore]
		public BrisaFen.Elroro Elroro { get; set; }
		/// <summary>
		/// будем ли использовать Elroro
		/// </summary>
		public bool UseElroro { get; set; }
		/// <summary>
		/// профиль ElroroProfile
		/// </summary>
		public string ElroroProfile { get; set; }
		/// <summary>
		/// Электронная почта
		/// </summary>
		public string EDOEmail { get; set; }
		/// <summary>
		/// Идентификатор последней организации
		/// </summary>
		public string LastFirmId { get; set; }
		/// <summary>
		/// ИНН для Elroro
		/// </summary>
		public string ElroroINN { get; set; } = "007702077840";
		/// <summary>
		/// ElroroExtUsage
		/// </summary>
		public string ElroroExtUsage { get; set; } = "1.3.6.1.4.1.5147.11.1.2";
		#endregion

		#region ISS
		/// <summary>
		/// Ищем ISS справочник по этому url
		/// </summary>
		public string ISSUrl { get; set; } = "http://www.ralsanix.com/iss/statistics/engines/money/markets/mdepos";
		#endregion

		#region Window
		/// <summary>
		/// Положение окна
		/// </summary>
		public Point WindowPosition { get; set; }
		/// <summary>
		/// Размеры окна
		/// </summary>
		public Size WindowSize { get; set; }
		/// <summary>
		/// Состояние окна
		/// </summary>
		public FormWindowState WindowState { get; set; }

		#endregion

		#region Files
		/// <summary>
		/// Текущий рабочий каталог
		/// </summary>
		public string FilesPath { get; set; }=Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),"RALSANIX", "М-Депозиты");
		/// <summary>
		/// Текущий формат файлов
		/// </summary>
		public FilesFormat FilesFormat { get; set; }
		/// <summary>
		/// Список последних загруженных/сохранённых файлов
		/// </summary>
		public List<string> FilesMRU { get; set; } = new List<string>();

		#endregion

		#region Email
		/// <summary>
		/// Тип почтовой системы
		/// </summary>
		public EmailType EmailTransport { get; set; }
		/// <summary>
		/// Ваш адрес Exchange
		/// </summary>
		public string EmailExchangeSenderAddress { get; set; }
		/// <summary>
		/// Сервер Exchange
		/// </summary>
		public string EmailExchangeServer { get; set; }
		/// <summary>
		/// Пароль Exchange
		/// </summary>
		[XmlIgnore]
		public string EmailExchangePassword { get; set; }
		/// <summary>
		/// Пароль Exchange
		/// </summary>
		[XmlElement(ElementName = "EmailExchangePassword")]
		public string EmailExchangePasswordEncrypted
		{
			// XmlSerializer writes this property in place of the ignored plain-text password. An
			// empty password is stored as an empty element, and Encrypt is not called for it.
			get
			{
				if (String.IsNullOrEmpty(EmailExchangePassword)) return "";
				return MDeposCrypt.Encrypt(EmailExchangePassword,"ExchangeParameters");
			}
			// The key string passed to Decrypt must match the one passed to Encrypt in the getter,
			// or saved passwords will never read back.
			set
			{
				if (String.IsNullOrEmpty(value))
				{
					EmailExchangePassword = "";
					return;
				}
				// A value that cannot be decrypted, for example a file copied from another
				// profile, clears the password instead of failing the whole load.
				try
				{
					EmailExchangePassword = MDeposCrypt.Decrypt(value, "ExchangeParameters");
				}
				catch
				{
					EmailExchangePassword = "";
				}
			}
		}

		/// <summary>
		/// Сохранять ли в отправленных
		/// </summary>
		public bool EmailExchangeSaveInSent { get; set; }
		/// <summary>
		/// SMTP-Сервер
		/// </summary>
		public string EmailSmtpServer { get; set; }
		/// <summary>
		/// SMTP-Порт
		/// </summary>
		public int EmailSmtpPort { get; set; } = 25;
		/// <summary>
		/// SMTP-Адрес отправителя
		/// </summary>
		public string EmailSmtpSenderAddress { get; set; }
		/// <summary>
		/// SMTP-Пароль
		/// </summary>
		[XmlIgnore]
		public string EmailSmtpPassword { get; set; }
		/// <summary>
		/// SMTP-Пароль
		/// </summary>
		[XmlElement(ElementName = "EmailSmtpPassword")]
		public string EmailSmtpPasswordEncrypted
		{
			get
			{
				if (!String.IsNullOrEmpty(EmailSmtpPassword))
					return MDeposCrypt.Encrypt(EmailSmtpPassword, "SmtpParameters");
				return "";
			}
			set
			{
				if (String.IsNullOrEmpty(value))
				{
					EmailSmtpPassword = "";
					return;
				}
				try
				{
					EmailSmtpPassword = MDeposCrypt.Decrypt(value, "SmtpParameters");
				}
				catch
				{
					EmailSmtpPassword = "";
				}
			}
		}

		/// <summary>
		/// будем ли использовать SSL
		/// </summary>
		public bool EmailSmtpUseSSL { get; set; }
		#endregion

		#region Proxy
		/// <summary>
		/// Пользователь для Proxy
		/// </summary>
		public string ProxyUser { get; set; }
		/// <summary>
		/// Пароль для Proxy
		/// </summary>
		[XmlIgnore]
		public string ProxyPassword { get; set; }
		/// <summary>
		/// Пароль для Proxy
		/// </summary>
		[XmlElement(ElementName = "ProxyPassword")]
		public string ProxyPasswordEncrypted
		{
			get
			{
				if (!String.IsNullOrEmpty(ProxyPassword))
					return MDeposCrypt.Encrypt(ProxyPassword, "ProxyParameters");
				return "";
			}
			set
			{
				if (String.IsNullOrEmpty(value))
				{
					ProxyPassword = "";
					return;
				}
				try
				{
					ProxyPassword = MDeposCrypt.Decrypt(value, "ProxyParameters");
				}
				catch
				{
					ProxyPassword = "";
				}
			}
		}
		/// <summary>
		/// Сохранять пароль Proxy или нет
		/// </summary>
		public bool ProxyStorePassword { get; set; }
		#endregion

		#region SomeEssentions
		/// <summary>
		/// Организации-организаторы
		/// </summary>
		public List<Organizer> Organizers { get; set; } = new List<Organizer>();
		/// <summary>
		/// Идентификатор своей организации
		/// </summary>
		public string SelfFirmId { get; set; }

		/// <summary>
		/// Организации-участники
		/// </summary>
		public List<Member> Members { get; set; } = new List<Member>();
		#endregion

		#endregion

		#region Запись внешних настроек
		/// <summary>
		/// Записать настройки
		/// </summary>
		public void Save()
		{
			// This must stay the same folder and file name that Load reads.
			var vocsPath =Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RALSANIX", "MDeposit");
			if (!Directory.Exists(vocsPath))
			{
				try
				{
					Directory.CreateDirectory(vocsPath);
				}
				catch { }
			}
			// This check runs again because CreateDirectory failures are swallowed. Save then
			// returns silently and nothing is written.
			if (!Directory.Exists(vocsPath))
				return;
			vocsPath = Path.Combine(vocsPath, "vocs.xml");
			XmlSerializer serializer = new XmlSerializer(typeof(MDeposVocs));
			// Settings are written in code page 1251, and Load must read with the same encoding,
			// or non-Latin text such as FilesPath will be corrupted.
			using (StreamWriter writer = new StreamWriter(vocsPath, false, Encoding.GetEncoding(1251)))
			{
				serializer.Serialize(writer, this);
			}
		}
		#endregion

		#region работа с MRU
		/// <summary>
		/// Изменился список последних файлов
		/// </summary>
		public event EventHandler OnMRUChanged;

		/// <summary>
		/// Добавить файл в список последних
		/// </summary>
		public void AddMRU(string fileName)
		{
			// Any existing entry for the same file is removed first, ignoring case, so the file
			// appears once and moves to the top. The list is never trimmed here, so it grows with
			// each new file.
			FilesMRU.RemoveAll(z => String.Compare(z, fileName, StringComparison.CurrentCultureIgnoreCase) == 0);
			FilesMRU.Insert(0, fileName);
			// Subscribers receive null instead of EventArgs.Empty.
			OnMRUChanged?.Invoke(this, null);
		}
		/// <summary>
		/// Удалить файл из списка последних
		/// </summary>
		public void RemoveMRU(string fileName)
		{
			FilesMRU.RemoveAll(z => String.Compare(z, fileName, StringComparison.CurrentCultureIgnoreCase) == 0);
			OnMRUChanged?.Invoke(this, null);
		}
		#endregion

		#region установка из внешних настроек
		/// <summary>
		/// Загрузить настройки
		/// </summary>
		public static MDeposVocs Load()
		{
			var vocsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RALSANIX", "MDeposit");
			// A missing folder or file gives defaults. Serializer exceptions are not caught in
			// this part.
			if (!Directory.Exists(vocsPath))
				return new MDeposVocs();
			vocsPath = Path.Combine(vocsPath, "vocs.xml");
			XmlSerializer serializer = new XmlSerializer(typeof(MDeposVocs));
			if (!File.Exists(vocsPath))
				return new MDeposVocs();
			try
			{
				using (StreamReader reader = new StreamReader(vocsPath, Encoding.GetEncoding(1251)))
				{
					var res = (MDeposVocs)serializer.Deserialize(reader);
					// Deserialization can add to the default-initialized list instead of replacing
					// it, so duplicates are dropped here. Distinct compares with case, unlike
					// AddMRU, so entries that differ only by case both stay.
					res.FilesMRU = res.FilesMRU.Distinct().ToList();
					return res;
				}
			}
			catch (Exception)
			{ // если файл не читается - сохраняем его как .bak и начинаем с новых настроек
				try
				{
					File.Move(vocsPath, Path.ChangeExtension(vocsPath, ".bak"));
				}
				catch { }
				return new MDeposVocs();
			}
		}
		#endregion

		/// <summary>
		/// Копия настроек
		/// </summary>
		public object Clone()
		{
			// MemberwiseClone shares every reference-typed member, including the Elroro object
			// and the OnMRUChanged subscribers. Only the three lists below are rebuilt, so editing
			// the copy's lists does not touch the original.
			var res = MemberwiseClone() as MDeposVocs;
			if (res == null) throw new Exception("Voc clone failed");
			res.Organizers= new List<Organizer>();
			this.Organizers.ForEach(z => res.Organizers.Add(z.Clone() as Organizer));
			res.Members= new List<Member>();
			this.Members.ForEach(z => res.Members.Add(z.Clone() as Member));
			res.FilesMRU = new List<string>();
			res.FilesMRU.AddRange(this.FilesMRU);
			return res;
		}
	}

	#region Subvocs
	/// <summary>
	/// Организация-участник
	/// </summary>
	public class Member : System.ICloneable
	{
		/// <summary>
		/// Ид организации
		/// </summary>
		public string FirmId { get; set; }
		/// <summary>
		/// название организации
		/// </summary>
		public string FirmName { get; set; }

		/// <summary>
		/// Поверхностная копия
		/// </summary>
		public virtual object Clone()
		{
			// A shallow copy is enough here because FirmId and FirmName are strings, which are
			// immutable.
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// Организация-организатор
	/// </summary>
	public class Organizer:Member
	{
		/// <summary>
		/// With an internal setter, XmlSerializer can only fill the list it already has, not assign
		/// a new one.
		/// </summary>
		public  List<Sec> Secs { get; internal set; } = new List<Sec>();

		/// <summary>
		/// The Secs list is rebuilt so that a cloned organizer never shares its instrument list
		/// with the source.
		/// </summary>
		public override object Clone()
		{
			var res = base.Clone() as Organizer;
			if (res == null) throw new Exception("Organizer clone failed");
			res.Secs = new List<Sec>();
			Secs.ForEach(z => res.Secs.Add(z.Clone() as Sec));
			return res;
		}
	}
	/// <summary>
	/// Инструмент организатора
	/// </summary>
	public class Sec : System.ICloneable
	{
		/// <summary>
		/// Идентификатор инструмента
		/// </summary>
		public string SecId { get; set; }

		public object Clone()
		{
			return MemberwiseClone();
		}
	}
	#endregion
}
