-- gameui/uibase/uirendermanager: required by the UI test harness (UITestMain); nothing of it is called there.
return {}
