/*
 * Builds a list of distinct symptoms from the indications of every point in Init.
 */
using System;
using System.Collections.Generic;
using Acupuncture_Assistant.Models;
using Acupuncture_Assistant.Services;
using FreshMvvm;
using System.Collections.ObjectModel;
using Acr.UserDialogs;

namespace Acupuncture_Assistant.PageModels
{
	public class SymptomsPageModel : FreshBasePageModel
	{

		private IDatabaseService _database;

		ObservableCollection<Symptom> _symptomsList;
		public ObservableCollection<Symptom> symptomsList
		{
			get { return _symptomsList; }
			set
			{
				if (object.Equals(_symptomsList, value))
					return;

				_symptomsList = value;
				RaisePropertyChanged();
			}
		}
			

		public SymptomsPageModel(IDatabaseService database)
		{
			_database = database;
				
			symptomsList = new ObservableCollection<Symptom>();
		}

		public override void Init(object initData)
		{
			base.Init(initData);

			foreach (PointModel point in _database.getAllPoints())
			{
				// Indications are split at full stops. "Cough. Fever." gives "Cough", " Fever" and
				// "": the empty piece is dropped and one leading space is removed, leaving "Cough"
				// and "Fever".
				foreach(string s in point.indications.Split('.'))
				{
					if (!s.Equals(""))
					{
						Symptom toInsert = new Symptom(s.StartsWith (" ") ? s.Remove(0, 1) : s);

						// Duplicates are skipped through Contains, so this relies on how Symptom
						// defines equality.
						if (!symptomsList.Contains (toInsert))
						{
							symptomsList.Add (toInsert);
						}
					}
				}
			}
		}
	}
}
