using System.Collections.Generic;
using System.Threading.Tasks;
using Acupuncture_Assistant.Models;

namespace Acupuncture_Assistant.Interfaces
{
	/// <summary>
	/// Keeps each point's notes as a file named by the point uid, on the device and in the
	/// platform's cloud service.
	/// </summary>
	public interface INotesHelper
	{
		Task<List<NoteFileModel>> getLocalNotesFiles();

		Task<List<NoteFileModel>> getCloudNotesFileList();

		void saveNote(NoteFileModel noteFile);

		Task<bool> logginToCloudService();
	}
}
