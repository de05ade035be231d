/*
 * Declares an empty mergeModel and SendMediaModel. SendMediaModel groups a device sn with file
 * values (id, type, play count, residence time, display mode, name, path), a row and column, a
 * SplitModel and a send count.
 */
namespace RalreLor.model
{
        /// <summary>
        /// mergeModel has no members.
        /// </summary>
        public class mergeModel
        {

        }

        public class SendMediaModel
        {
            /// <summary>
            /// Each value is both a public field and a property over that field, so writing sn and
            /// writing Sn change the same storage; the properties add no checks.
            /// </summary>
            public string sn;
            public int file_Id;
            public int file_type;
            public int play_count;
            public int residence_time;
            public int display_mode;
            /// <summary>
            /// file_name and file_path are separate strings, and nothing here keeps them
            /// consistent.
            /// </summary>
            public string file_name;
            public string file_path;
            /// <summary>
            /// row and column start at 0, the same defaults that SplitItemModel's constructor sets.
            /// </summary>
            public int row;
            public int column;
            /// <summary>
            /// Holds a reference to a SplitModel, so changes made through either reference are seen
            /// by both; it is null until set.
            /// </summary>
            public SplitModel sm;//:拼接模式
            public int send_count;//:发送次数

            public string Sn
            {
                get
                {
                    return sn;
                }

                set
                {
                    sn = value;
                }
            }

            public int File_Id
            {
                get
                {
                    return file_Id;
                }

                set
                {
                    file_Id = value;
                }
            }

            public int File_type
            {
                get
                {
                    return file_type;
                }

                set
                {
                    file_type = value;
                }
            }

            public int Play_count
            {
                get
                {
                    return play_count;
                }

                set
                {
                    play_count = value;
                }
            }

            public int Residence_time
            {
                get
                {
                    return residence_time;
                }

                set
                {
                    residence_time = value;
                }
            }

            public int Display_mode
            {
                get
                {
                    return display_mode;
                }

                set
                {
                    display_mode = value;
                }
            }

            public string File_name
            {
                get
                {
                    return file_name;
                }

                set
                {
                    file_name = value;
                }
            }

            public string File_path
            {
                get
                {
                    return file_path;
                }

                set
                {
                    file_path = value;
                }
            }

            public int Row
            {
                get
                {
                    return row;
                }

                set
                {
                    row = value;
                }
            }

            public int Column
            {
                get
                {
                    return column;
                }

                set
                {
                    column = value;
                }
            }

            public SplitModel Sm
            {
                get
                {
                    return sm;
                }

                set
                {
                    sm = value;
                }
            }

            /// <summary>
            /// Send_count starts at 0, and nothing in this class increments it.
            /// </summary>
            public int Send_count
            {
                get
                {
                    return send_count;
                }

                set
                {
                    send_count = value;
                }
            }
        }
    }
