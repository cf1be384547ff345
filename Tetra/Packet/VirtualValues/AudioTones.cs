using System;
using System.Collections.Generic ;

using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager ;
using Tetra.Packet.Constraints ;

namespace Tetra.Packet.VirtualValues
{
	public static class AudioTones  
	{
		// The following function is used to copy the value (including ScaleFactor and TotalLevel)
		// of the record that is mapped to the current speaker tone,
		// to the current speaker tone
		public static void Get_AudioTones_EventScaleFactor_speaker( ISet self)
		{
			// The target record set to get value(including ScaleFactor and TotalLevel)
			IRecSet targetRSet = self.GetNode("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_table") as IRecSet ;
			// Get virtual cache audio tone interests me, through this we can
			// get the mapping information
			IField vitualCacheToneField = self.GetField("/cp_all_t/special_radio_feature/virtual_cache_audio_tone") ;

			// The current set interests me (the set we should prepare its value)
			IRecSet currentSet = self as IRecSet ;
			// The zone number
			Int32 _ZoneNum = ((self.Parent as IRecord).RecNum) ;
			// The tone number of each zone
			Int32 _ToneNum = currentSet.TotalNum ;

			// Index of the source record set
			Int32 _IndexOfSource = - 1 ;

			// Each tone of this zone is looked up through the virtual map. Tones that map to -1 or
			// to a missing record are skipped and keep their old values.
			for( Int32 _CurrentToneIndex = 0 ; _CurrentToneIndex < _ToneNum ; _CurrentToneIndex ++ )
			{
				_IndexOfSource = Audio.GetVirtualMapIndex( vitualCacheToneField, self, _ZoneNum, _CurrentToneIndex ) ;

				if( _IndexOfSource != - 1 )
				{
					// Get the source record in "Audio_Tone_Event_Table"
					IRecord _SourceRec = currentSet[ _IndexOfSource ] ;

					if( _SourceRec != null )
					{
						// the tone Index in TETRA - 486Hz/Ringtone/...
						IListField _toneIndex = _SourceRec[ "tone_name" ] as IListField ;
						// the event in TETRA - Emergency Button/Valid PEI Key/...
						IListField _event = _SourceRec[ "event" ] as IListField ;
						// the category of the event - Alert/Acknowledgment/...
						IListField _category = _SourceRec[ "category" ] as IListField ;

						// Scale Factor in source record
						IField _scaleFactorInSource = _SourceRec[ "scale_factor" ] ;
						// Total Level in source record
						IRangeField _totalLevelInSource = _SourceRec[ "total_level" ] as IRangeField ;

						// The parsed tone XML is cached on the field's Tag, so it is loaded once
						// and shared by later zones and by calls that read it.
						if( vitualCacheToneField.Tag == null ){
							vitualCacheToneField.Tag = Audio.GetAudioToneXml( self ) ;
						}

						// To get name of the audio tone
						// Due to the Tone Name is a list field, instead of one-dimension list field
						// we get the index of source tone from
						// XML file for the mapping information
						if( _toneIndex != null ){
							// Tone numbers beyond the XML map get 65535 as the tone name index;
							// that value is kept as it stands.
							if( _CurrentToneIndex < ((AudioToneXml) vitualCacheToneField.Tag ).ToneNameIndexMap.Length ){
								_toneIndex.CPValue = ((AudioToneXml) vitualCacheToneField.Tag ).ToneNameIndexMap[ _CurrentToneIndex ] ;
							} else {
								// if an extra index is not indicated in the XML file, we set it to 65535.
								_toneIndex.CPValue = 65535 ;
							}							
						}

						// Get the event for current tone
						// (the order of the event of the virtual records is reflect the event column of
						// the table named TETRA Radio Internal Tone Category Mapping in TETRA Programming Information)

						if( _event != null ){
							// The event index is the tone's position in the zone, so reordering
							// tones in the virtual set changes which event each record shows.
							_event.CPValue = _CurrentToneIndex ;
						}

						// Get the Category
						if( _category != null ){
							if( _CurrentToneIndex < ((AudioToneXml) vitualCacheToneField.Tag ).AudioCategoryIndexMap.Length ){
								_category.CPValue = ((AudioToneXml) vitualCacheToneField.Tag ).AudioCategoryIndexMap[ _CurrentToneIndex ];
							} else {
								// if an extra index is not indicated in the XML file, we set it to 0.
								_category.CPValue = 0;
							}
						}

						// Set Default CPValue for the total level in source record
						// ScaleFactor in source record
						// CPValue of ScaleFactor in source record is based on the index of zone number and tone number of each tones

						Int32 _Index = _ZoneNum * _ToneNum + _CurrentToneIndex ;

						// ScaleFactor corresponding to the (zone_number, tone_number) in the source record
						IField _scaleFactorInTarget = targetRSet[ _Index, "scale_factor" ] ;

						if( _scaleFactorInSource != null && _scaleFactorInTarget != null )
						{
							// Scale factor may be a range field or a list field; both take the
							// target's current and default values as Int32. The default is copied
							// so that resetting the virtual field falls back to the stored
							// default.
							IRangeField _CastedScaleFactorInSource = _scaleFactorInSource as IRangeField ;
							if(  _CastedScaleFactorInSource != null )
							{
								_CastedScaleFactorInSource.CPValue = Convert.ToInt32( _scaleFactorInTarget.CPValue ) ;
								_CastedScaleFactorInSource.DefaultCPValue = Convert.ToInt32( _scaleFactorInTarget.DefaultCPValue ) ;
							}
							else
							{
								( _scaleFactorInSource as IListField).CPValue = Convert.ToInt32( _scaleFactorInTarget.CPValue ) ;
								( _scaleFactorInSource as IListField).DefaultCPValue = Convert.ToInt32( _scaleFactorInTarget.DefaultCPValue ) ;
							}

						}

						// TotalLevel corresponding to the (zone_number, tone_number) in the source record
						IField _totalLevelInTarget = targetRSet[ _Index, "total_level" ] ;

						if( _totalLevelInSource != null && _totalLevelInTarget != null )
						{
							// Only the current total level is copied; its default is not taken
							// from the target.
							_totalLevelInSource.CPValue = Convert.ToInt64( _totalLevelInTarget.CPValue ) ;
						}
					}
				}
			}
		}

		// The following code is used to set the value (including ScaleFactor and TotalLevel)
		// of the record that is mapped to the current speaker tone,
		// to the real record "Audio_Tone_Event_Table"
		public static void Set_AudioTones_EventScaleFactor_speaker( ISet self)
		{
			// To prevent some errors
			try
			{
				// The target record set to get value(including ScaleFactor and TotalLevel)
				IRecSet targetRSet = self.GetNode("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_table") as IRecSet ;
				// Get virtual cache audio tone interests me, through this we can
				// get the mapping information
				IField vitualCacheToneField = self.GetField("/cp_all_t/special_radio_feature/virtual_cache_audio_tone") ;

				// Get Parent, get the RecordIndex from Parent ,
				IRecSet currentSet = self as IRecSet ;
				// The zone comes from the parent record number, so self must sit inside an IRecord
				// or the cast fails. Here that failure is swallowed by the catch below.
				Int32 _ZoneNum = ((self.Parent as IRecord).RecNum) ;
				Int32 _ToneNum = currentSet.TotalNum ;

				// Index of the source record set
				Int32 indexOfSourceRecord = -1 ;

				// For each tone in each zone, copy the value (ScaleFactor and TotalLevel)
				// to the real phone record

				for( Int32 _CurrentToneIndex = 0 ; _CurrentToneIndex < _ToneNum ; _CurrentToneIndex ++ )
				{
					indexOfSourceRecord = Audio.GetVirtualMapIndex( vitualCacheToneField, self, _ZoneNum, _CurrentToneIndex ) ;

					if( indexOfSourceRecord != -1 )
					{
						// Get the source record in "Audio_Tone_Event_Table"
						IRecord _SourceRec = currentSet[ indexOfSourceRecord ] ;

						if( _SourceRec != null )
						{
							// Index of the target record set
							Int32 _Index = _ZoneNum * _ToneNum + _CurrentToneIndex ;

							// ScaleFactor in source record
							IField _scaleFactorInSource = _SourceRec[ "scale_factor" ] ;
							// ScaleFactor corresponding to the (zone_number, tone_number) in the real EEP
							IField _scaleFactorInTarget = targetRSet[ _Index, "scale_factor" ] ;

							if( _scaleFactorInSource != null && _scaleFactorInTarget != null )
							{
								if( _scaleFactorInSource is IRangeField )
								{
									// Both branches call the same conversion;
									// Audio.ScaleFactorValue handles both field kinds.
									_scaleFactorInTarget.CPValue = Audio.ScaleFactorValue( _scaleFactorInSource ) ;
								}
								else
								{
									_scaleFactorInTarget.CPValue = Audio.ScaleFactorValue( _scaleFactorInSource ) ;
								}
							}

							// TotalLevel in source record
							IRangeField _totalLevelInSource = _SourceRec[ "total_level" ] as IRangeField ;
							// TotalLevel corresponding to the (zone_number, tone_number) in the real EEP
							IField _totalLevelInTarget = targetRSet[ _Index, "total_level" ] ;

							if( _totalLevelInSource != null && _totalLevelInTarget != null )
							{
								// Writes the range field's CPValue into the
								// target's CPValue.
								_totalLevelInTarget.CPValue = _totalLevelInSource.CPValue ;
							}

						}
					}
				}
			}
			catch ( Exception )
			{
			}
		}

		// The following function will only be called if this field' CPValue have been changed
		// The following function is used to Get the virtual field "Audio_Tones_Level_file_level"
		// The defaultCPValue of this virtual field is taken from the target record, so we need to
		// use CPValue to handle this.
		public static Object Get_AudioTones_FileLevel( IField self )
		{
			// Record n of the virtual table maps to element n of audio_tones_level_table.
			int recNum = ((self.Parent as IRecord).RecNum) ;

			// the following "hard" code copied from Audio_Tones_Level_file_level field in ERGO EEP
			string fieldPath =  String.Format( "{0}[{1}]" ,
											   "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_level_table",
											   recNum );

			// Get the target record set to get DefaultCPValue
			IField targetField = self.GetField( fieldPath ) ;

			// Can not use this.DefaultCPValue += targetSet.DefaultCPValue
			self.DefaultCPValue = targetField.DefaultCPValue ;

			return targetField.CPValue ;
		}

		// The following function will only be called if this field' CPValue have been changed
		// The following function is used to Set the CPValue of the real field
		public static void Set_AudioTones_FileLevel( IField self, Object val )
		{
			IRecord recordAudioToneLevelTable = self.Parent as IRecord ;

			// self is assumed to be a list field; the passed value is written as the real
			// CPValue.
			IListField _CastedField = self as IListField ;

			int recNum = recordAudioToneLevelTable.RecNum ;

			// the following "hard" code copied from Audio_Tones_Level_file_level field in ERGO EEP
			string fieldPath =  String.Format( "{0}[{1}]" ,
											   "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_level_table",
											   recNum );

			(self.GetField( fieldPath )).CPValue = val ;
		}
	}
}
