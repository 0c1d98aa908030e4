using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
	/// Table BelriniaQAQnPrompt
	/// </summary>
	public class BelriniaQAQnPrompt 
	{
		long _QnPromptID;
		int _JurisID;
		long _QnID;
		Int16 _ChoiceFlag;
		string _ChoicePrompt;
		Int16 _SortSeq;
		decimal _Score;		
		/// <summary>
		/// cMode starts as 'C'. No other value is set in this class.
		/// </summary>
		public char cMode = 'C';	

		/// <summary>
		/// BelriniaQAQnPrompt
		/// </summary>
		public BelriniaQAQnPrompt() 
		{
			_QnPromptID = long.MinValue;
			_JurisID = int.MinValue;
			_QnID = long.MinValue;
			_ChoiceFlag = Int16.MinValue;
			_ChoicePrompt = null;
			_SortSeq = Int16.MinValue;
            // Decimal.MinValue marks an unset score, so a real score is never equal to it.
            _Score = Decimal.MinValue;
		}

		/// <summary>
		/// Property for QnPromptID
		/// </summary>
		public long QnPromptID 
		{
			get 
			{ 
				return(_QnPromptID); 
			}
			set 
			{ 
				_QnPromptID = value; 
			}

		}

		/// <summary>
		/// Property for QnPromptIDIsNull
		/// </summary>
		public bool QnPromptIDIsNull 
		{
			get 
			{ 
				return (_QnPromptID ==long.MinValue); 
			}
		}
		/// <summary>
		/// Property for JurisID
		/// </summary>
		public int JurisID 
		{
			get 
			{ 
				return(_JurisID); 
			}
			set 
			{ 
				_JurisID = value; 
			}

		}

		/// <summary>
		/// Property for JurisIDIsNull
		/// </summary>
		public bool JurisIDIsNull 
		{
			get 
			{ 
				return (_JurisID ==int.MinValue); 
			}
		}
		/// <summary>
		/// Property for QnID
		/// </summary>
		public long QnID 
		{
			get 
			{ 
				return(_QnID); 
			}
			set 
			{ 
				_QnID = value; 
			}

		}

		/// <summary>
		/// Property for QnIDIsNull
		/// </summary>
		public bool QnIDIsNull 
		{
			get 
			{ 
				return (_QnID ==long.MinValue); 
			}
		}
		/// <summary>
		/// Property for ChoiceFlag
		/// </summary>
		public Int16 ChoiceFlag 
		{
			get 
			{ 
				return(_ChoiceFlag); 
			}
			set 
			{ 
				_ChoiceFlag = value; 
			}

		}

		/// <summary>
		/// Property for ChoiceFlagIsNull
		/// </summary>
		public bool ChoiceFlagIsNull 
		{
			get 
			{ 
				return (_ChoiceFlag ==Int16.MinValue); 
			}
		}
		/// <summary>
		/// Property for ChoicePrompt
		/// </summary>
		public string ChoicePrompt 
		{
			get 
			{ 
				return(_ChoicePrompt); 
			}
			set 
			{ 
				_ChoicePrompt = value; 
			}

		}

		/// <summary>
		/// Property for ChoicePromptIsNull
		/// </summary>
		public bool ChoicePromptIsNull 
		{
			get 
			{ 
				// Null or empty choice text counts as unset.
				return (_ChoicePrompt == null || _ChoicePrompt == null || _ChoicePrompt.Length <=0); 
			}
		}
		/// <summary>
		/// Property for SortSeq
		/// </summary>
		public Int16 SortSeq 
		{
			get 
			{ 
				return(_SortSeq); 
			}
			set 
			{ 
				_SortSeq = value; 
			}

		}

		/// <summary>
		/// Property for SortSeqIsNull
		/// </summary>
		public bool SortSeqIsNull 
		{
			get 
			{ 
				return (_SortSeq ==Int16.MinValue); 
			}
		}
		/// <summary>
		/// Property for Score
		/// </summary>
		public decimal Score 
		{
			get 
			{ 
				return(_Score); 
			}
			set 
			{ 
				_Score = value; 
			}

		}

		/// <summary>
		/// Property for ScoreIsNull
		/// </summary>
		public bool ScoreIsNull 
		{
			get 
			{ 
                // Exact comparison against Decimal.MinValue. A score of 0 counts as set.
                return (_Score == Decimal.MinValue); 
			}
		}
	}//End of class BelriniaQAQnPrompt
}
