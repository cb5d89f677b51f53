/*
 * A base manager that pairs an application session with an XPO Session. The Session is either the
 * one passed in, a parent manager's, or a new one opened on the application session's data layer.
 * Only sessions opened here get an ObjectSaving hook. That hook stamps creation and modification
 * user and time on each BaseBO being saved, unless _setModifiedInfo is false. Helper methods bind
 * XPCollections to the session and re-fetch, by key, objects that belong to another session.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Base
{
	public class Manager : Services
	{
		private Session _xpoSession;
		private AppSession _appSession;

		public virtual Session xpoSession
		{
			get { return _xpoSession; }
			protected set { _xpoSession = value; }
		}
		public AppSession appSession { get { return _appSession; } }

		public XPQuery<T> storage<T>()
		{
			return new XPQuery<T>(_xpoSession);
		}

		protected bool _setModifiedInfo = true;

		/// <summary>
		/// Uses the given session as it is; no ObjectSaving hook is attached here.
		/// </summary>
		public Manager(AppSession appSession, Session xpoSession)
		{
			this._appSession = appSession;
			this._xpoSession = xpoSession;
		}

		public Manager(AppSession appSession)
		{
			_appSession = appSession;
			_xpoSession = beginXpoSession();
			attachEventsToXpoSession();
		}

		/// <summary>
		/// When newSession is false, the parent's session is reused, along with whatever hooks the
		/// parent attached to it.
		/// </summary>
		public Manager(Manager parentManager, bool newSession)
		{
			_appSession = parentManager._appSession;

			if (newSession)
			{
				_xpoSession = beginXpoSession();
				attachEventsToXpoSession();
			}
			else
			{
				_xpoSession = parentManager._xpoSession;
			}
		}

		protected Session beginXpoSession()
		{
			return new Session(_appSession.dataLayer);
		}

		protected void attachEventsToXpoSession()
		{
			_xpoSession.ObjectSaving += new ObjectManipulationEventHandler(ObjectSaving);
			// The handler is removed when the session is disposed. Removing it with a new delegate
			// works because delegates for the same method and target compare equal.
			_xpoSession.Disposed += (o, i) =>
			{
				_xpoSession.ObjectSaving -= new ObjectManipulationEventHandler(ObjectSaving);
			};
		}

		protected void ObjectSaving(object sender, ObjectManipulationEventArgs e)
		{
			BaseBO bo = e.Object as BaseBO;

			if (_setModifiedInfo && bo != null)
				setModifiedInfo(bo);
		}

		/// <summary>
		/// New objects get createdBy and createdTime once, while every call refreshes modifiedBy
		/// and modifiedTime. The user is re-fetched by id through this session, so the reference
		/// belongs to the session that saves the object.
		/// </summary>
		public void setModifiedInfo(BaseBO bo)
		{
			if (_xpoSession.IsNewObject(bo))
			{
				if (_appSession.user != null)
					bo.createdBy = _xpoSession.GetObjectByKey<Galtefen.JSMS.Business.Model.Admin.Security.User>(_appSession.user.id);

				bo.createdTime = DateTime.Now;
			}

			// With no logged-in user, the user fields are left as they were, but the times are
			// still set.
			if (_appSession.user != null)
				bo.modifiedBy = _xpoSession.GetObjectByKey<Galtefen.JSMS.Business.Model.Admin.Security.User>(_appSession.user.id);


			bo.modifiedTime = DateTime.Now;

			BaseTRBO trbo = bo as BaseTRBO;

			// This must come after the modifiedTime assignment, since the serial number is read
			// from modifiedTimeAsSerialNumber.
			if (trbo != null) trbo.serialNumber = bo.modifiedTimeAsSerialNumber;
		}

		/// <summary>
		/// Loading is enabled before Load so that the collection fetches from the newly assigned
		/// session.
		/// </summary>
		public void connectXPCollection(XPCollection col)
		{
			col.Session = _xpoSession;
			col.LoadingEnabled = true;
			col.Load();
		}

		public void sessionCheck(ref BaseDO dataObject)
		{
			sessionCheck(ref dataObject, xpoSession);
		}

		/// <summary>
		/// If the object lives in another session, the caller's reference is replaced in place with
		/// the object of the same key from s; it becomes null if s has no object with that key.
		/// </summary>
		public void sessionCheck(ref BaseDO dataObject, Session s)
		{
			if (dataObject.Session != s)
			{
				dataObject = s.GetObjectByKey(dataObject.ClassInfo, dataObject.id) as BaseDO;
			}
		}

		/// <summary>
		/// Returns the reference instead of updating it through ref; an object that already belongs
		/// to xpoSession is returned unchanged.
		/// </summary>
		public virtual T sessionCheck<T>(T dataObject) where T : BaseDO
		{
			if (dataObject.Session != xpoSession)
			{
				return xpoSession.GetObjectByKey<T>(dataObject.id);
			}

			return dataObject;
		}
	}
}
