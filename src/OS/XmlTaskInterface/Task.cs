using System.Collections;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// A task: its own id, the id of the task it answers, and an ordered list of Command.
	/// </summary>
	public class Task
	{
		/// <summary>
		/// No task has this id. Tasks the driver starts itself carry reply id 0, which the UI
		/// never allocates either.
		/// </summary>
		public const long INVALID_TASK_ID = -1;

		#region constructors

		/// <summary>
		/// Instantiation constructor
		/// </summary>
		/// <param name="a_lId">id of this task</param>
		/// <param name="a_lReplyId">id of the task this one answers, 0 for none</param>
		public Task(long a_lId, long a_lReplyId)
		{
			m_lId = a_lId;
			m_lReplyId = a_lReplyId;
			m_arraylistCommands = new ArrayList();
		}
		#endregion constructors

		#region properties

		/// <summary>
		/// Id
		/// </summary>
		public long Id
		{
			get { return m_lId; }
		}

		/// <summary>
		/// ReplyId
		/// </summary>
		public long ReplyId
		{
			get { return m_lReplyId; }
		}

		/// <summary>
		/// Commands (ArrayList of Command)
		/// </summary>
		public ArrayList Commands
		{
			get { return m_arraylistCommands; }
		}
		#endregion properties

		#region private data
		private long m_lId;
		private long m_lReplyId;
		private ArrayList m_arraylistCommands;
		#endregion private data
	}
}
