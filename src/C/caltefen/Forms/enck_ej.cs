internal delegate void ActionCallback();
