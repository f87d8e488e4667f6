/*
 * What the pages need from the data layer: the meridians and their points, notes saving, and
 * signing in to the cloud service.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Acupuncture_Assistant.Models;

namespace Acupuncture_Assistant.Services
{
    public interface IDatabaseService
    {
        Task<List<MeridianModel>> getMeridians();

        Task<List<PointModel>> getPoints(MeridianModel meridian);

        List<PointModel> getAllPoints();

        void saveNote(NoteFileModel noteFile);

        Task<bool> logginToCloudService();
    }
}
