/*
 * Shows the specified-time shot history using the shared history display form, changing only the
 * table it reads and hiding the code column.
 */
namespace WedgeShots
{
    /// <summary>
    /// 指定時刻撮影履歴表示 (読み取り履歴表示と同じ画面で、テーブルが違いコード列が無い)
    /// </summary>
    public partial class SpecifiedDisplayForm : HistoryDisplayForm
    {
        private static SpecifiedDisplayForm _instance;
        /// <summary>
        /// The new keyword hides the base Instance, so this form keeps its own cached object.
        /// </summary>
        public static new SpecifiedDisplayForm Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new SpecifiedDisplayForm();
                }
                return _instance;
            }
        }

        public SpecifiedDisplayForm()
        {
            // tableName and showCode are base-class fields, and they are set here before the
            // controls are built.
            tableName = "SPECIFIED_DATA_TABLE";
            showCode = false;
            InitializeComponent();
        }
    }
}
