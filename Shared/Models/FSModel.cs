/*
 * Declares message data classes: each class deriving from shared_message adds one properties field
 * with its typed body on top of the shared header of cmd, source, destination, order,
 * version_code, pack_order and pack_count. shared_message2 carries the same header with an int cmd
 * and an object body. Properties26, Properties64, Properties30, File30 and device_update hold
 * similar data as auto-properties. The only behavior is fs_broadcast.GetClassValue, which copies a
 * broadcast and stamps the copy with the current time.
 */
namespace Shared.Models
{
	public class device_update
	{
		public int id
		{
			get;
			set;
		}

		public string url
		{
			get;
			set;
		}

		public string file_md5
		{
			get;
			set;
		}
	}

	public class fs_broadcast
	{
		public string Id;

		public string Ip;

		public int Port;

		public string Path;

		public string Sn;

		public int HostId;

		public bool IsReadyDown;

		public bool IsSplit;

		/// <summary>
		/// Starts true, unlike IsReadyDown, IsSplit and IsJoin, which start false.
		/// </summary>
		public bool downloadEmpty = true;

		public bool IsJoin;

		public int row;

		public int column;

		public DownloadState downloadState;

		/// <summary>
		/// dt and downTime hold DateTime.MinValue until set.
		/// </summary>
		public System.DateTime dt;

		public System.DateTime downTime;

		/// <summary>
		/// Copies fields one by one, but sets dt to DateTime.Now and skips downloadEmpty and
		/// downTime, so the copy always has downloadEmpty true and downTime at its default,
		/// whatever fb held. Id, Ip, Path and Sn refer to the same string instances as in fb, and a
		/// null fb throws.
		/// </summary>
		public static fs_broadcast GetClassValue(fs_broadcast fb)
		{
			return new fs_broadcast
			{
				column = fb.column,
				downloadState = fb.downloadState,
				dt = System.DateTime.Now,
				HostId = fb.HostId,
				Id = fb.Id,
				Ip = fb.Ip,
				IsJoin = fb.IsJoin,
				IsReadyDown = fb.IsReadyDown,
				IsSplit = fb.IsSplit,
				Path = fb.Path,
				Port = fb.Port,
				row = fb.row,
				Sn = fb.Sn
			};
		}
	}

	public class control_message : shared_message
	{
		public fs_control properties;
	}

	public class fs_control
	{
		public int type;

		public string id;

		public int value;

		public int file_id;

		public int brightness_value;

		public int adjustment_value;
	}

	public class device_basic_information_message : shared_message
	{
		public fs_device_basic_information properties;
	}

	public class fs_device_basic_information
	{
		public int type;

		public string id;

		public string name;

		public string password;
	}

	public class feedback_pack_message : shared_message
	{
		public feedback_pack properties;
	}

	public class feedback_pack
	{
		/// <summary>
		/// Same enum type as shared_message.cmd, so a feedback names a command in the header's
		/// numbering.
		/// </summary>
		public eMqCmd feedback_cmd;

		public int state;

		public int feedback_index;
	}

	public class file_list_device_message : shared_message
	{
		public fs_file_list_device properties;
	}

	public class fs_file_list_device
	{
		public int type;

		public string id;

		/// <summary>
		/// fs_file_device has fs_file_item's play fields plus display_mode, but no URLs, paths,
		/// status or progress fields.
		/// </summary>
		public System.Collections.Generic.List<fs_file_device> file;
	}

	public class fs_file_device
	{
		public int file_id;

		public int file_type;

		public int play_count;

		public int play_order;

		public int residence_time;

		public int display_mode;

		public string file_name;
	}

	public class file_list_message : shared_message
	{
		public fs_file_list_message properties;
	}

	public class fs_file_list_message
	{
		public int type;

		public string id;

		public System.Collections.Generic.List<fs_file_item> file;
	}

	public class fs_file_item
	{
		public int file_id;

		public string file_url;

		public string file_path;

		public string file_fsp_path;

		public int file_type;

		public int play_count;

		public int play_order;

		public int residence_time;

		public string file_name;

		public int file_stats;

		public int frame_count;

		public int download_percentage;

		public int file_length;
	}

	public class file_message : shared_message
	{
		public fs_file properties;
	}

	public class fs_file
	{
		public int type;

		public string id;

		public int file_id;

		public string file_url;

		public string file_path;

		public int file_type;

		public int play_count;

		public int play_order;

		public string file_name;

		public int operation;
	}

	public class file_transfer_single : shared_message
	{
		public fs_file_transfer_single properties;
	}

	/// <summary>
	/// Compared with fs_file_transfer, adds text, color and animation and drops level and position.
	/// </summary>
	public class fs_file_transfer_single
	{
		public int type;

		public string id;

		public int file_id;

		public int file_type;

		public string text;

		public string color;

		public string animation;

		public int play_count;

		/// <summary>
		/// Spelled residencetime, while fs_file_transfer and the file list classes use
		/// residence_time, so the names are not interchangeable.
		/// </summary>
		public int residencetime;

		public int display_mode;

		public string file_name;

		public int pack_number;
	}

	public class file_transfer : shared_message
	{
		public fs_file_transfer properties;
	}

	public class fs_file_transfer
	{
		public int type;

		public string id;

		public int file_id;

		public int file_type;

		public int play_count;

		public int residence_time;

		public int display_mode;

		public int level;

		public int position;

		public string file_name;

		public int pack_number;
	}

	public class progress_message : shared_message
	{
		public fs_progress properties;
	}

	public class fs_progress
	{
		public int type;

		public string id;

		public int percentage_type;

		public int percentage;

		public int file_id;
	}

	public class setBluetooth_message : shared_message
	{
		public fs_setBluetooth properties;
	}

	public class fs_setBluetooth
	{
		public int type;

		public string id;

		public int value;

		public string bluetooth;

		public string password;
	}

	public class setting_splicing_message : shared_message
	{
		public fs_setting_splicing properties;
	}

	/// <summary>
	/// Unlike most bodies it has no type field, and is_main is an int, not a bool.
	/// </summary>
	public class fs_setting_splicing
	{
		public string id;

		public int is_main;

		public string main_ip;

		public int total_row;

		public int total_column;

		public int row;

		public int column;
	}

	public class setting_wifi_message : shared_message
	{
		public fs_setting_wifi properties;
	}

	public class fs_setting_wifi
	{
		public int type;

		public string id;

		public string ssid;

		public string password;
	}

	/// <summary>
	/// All seven header fields default to zero, so a message built without setting cmd carries
	/// eMqCmd's zero value.
	/// </summary>
	public class shared_message
	{
		public eMqCmd cmd;

		public int source;

		public int destination;

		public int order;

		public int version_code;

		public int pack_order;

		public int pack_count;
	}

	/// <summary>
	/// The header matches shared_message, but cmd is a plain int and properties is an object, so
	/// any body type fits.
	/// </summary>
	public class shared_message2
	{
		public int cmd;

		public int source;

		public int destination;

		public int order;

		public int version_code;

		public int pack_order;

		public int pack_count;

		public object properties;
	}

	/// <summary>
	/// Has every fs_stats field as an auto-property, plus ip, volume, info_show, play_mode, pause
	/// and bluetooth_state.
	/// </summary>
	public class Properties26
	{
		public int type
		{
			get;
			set;
		}

		public string id
		{
			get;
			set;
		}

		public string ip
		{
			get;
			set;
		}

		public int packet_type
		{
			get;
			set;
		}

		public int file_id
		{
			get;
			set;
		}

		public bool open
		{
			get;
			set;
		}

		public int brightness
		{
			get;
			set;
		}

		public int volume
		{
			get;
			set;
		}

		public int info_show
		{
			get;
			set;
		}

		public int play_mode
		{
			get;
			set;
		}

		public bool pause
		{
			get;
			set;
		}

		public int bluetooth_state
		{
			get;
			set;
		}

		public int memory
		{
			get;
			set;
		}

		public int model
		{
			get;
			set;
		}

		public int wifi_signal
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Adds device_type, appName, brandName and versionNumber to fs_device_basic_information's
	/// type, id, name and password.
	/// </summary>
	public class Properties64
	{
		public int type
		{
			get;
			set;
		}

		public string id
		{
			get;
			set;
		}

		public string name
		{
			get;
			set;
		}

		public string password
		{
			get;
			set;
		}

		public string device_type
		{
			get;
			set;
		}

		public string appName
		{
			get;
			set;
		}

		public string brandName
		{
			get;
			set;
		}

		public string versionNumber
		{
			get;
			set;
		}
	}

	public class File30
	{
		public int file_id
		{
			get;
			set;
		}

		public int file_type
		{
			get;
			set;
		}

		public string file_name
		{
			get;
			set;
		}

		public int play_count
		{
			get;
			set;
		}

		public int play_order
		{
			get;
			set;
		}

		public string thum_path
		{
			get;
			set;
		}

		public int percentage
		{
			get;
			set;
		}

		public int pack_number
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Has no type field, unlike the fs_ list bodies; its entries are File30, which adds thum_path,
	/// percentage and pack_number to the common file fields.
	/// </summary>
	public class Properties30
	{
		public System.Collections.Generic.List<File30> file
		{
			get;
			set;
		}

		public string id
		{
			get;
			set;
		}

		public string down_thum
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Its fs_ssdp_broadcast body carries only a url and a port, with no type or id.
	/// </summary>
	public class ssdp_broadcast_message : shared_message
	{
		public fs_ssdp_broadcast properties;
	}

	public class fs_ssdp_broadcast
	{
		public string url;

		public int port;
	}

	public class stats_message : shared_message
	{
		public fs_stats properties;
	}

	public class fs_stats
	{
		public int type;

		public string id;

		public bool open;

		public int brightness;

		public int packet_type;

		public int file_id;

		public int wifi_signal;

		public int model;

		public int memory;
	}

	/// <summary>
	/// Internal, so only its own assembly can use it, though its fs_system_control body is public.
	/// </summary>
	internal class system_control_message : shared_message
	{
		public fs_system_control properties;
	}

	public class fs_system_control
	{
		public int type;

		public string id;

		public int control_type;

		public int second;
	}

	public class timing_switch_message : shared_message
	{
		public fs_timing_switch properties;
	}

	public class fs_timing_switch
	{
		public int type;

		public string id;

		public System.Collections.Generic.List<fs_timing_switch_item> item;
	}

	public class fs_timing_switch_item
	{
		public int timeswitchid;

		public string start_time;

		public string end_time;

		/// <summary>
		/// Holds one int per entry; nothing here bounds its length or values.
		/// </summary>
		public int[] week;
	}

	public class wifi_list_message : shared_message
	{
		public fs_wifi_list properties;
	}

	public class fs_wifi_list
	{
		public int type;

		public string id;

		public System.Collections.Generic.List<wifi_list> wifi;
	}

	/// <summary>
	/// Entry type of fs_wifi_list.wifi, pairing ssid and password with an int stats.
	/// </summary>
	public class wifi_list
	{
		public string ssid;

		public string password;

		public int stats;
	}
}
